/*
 * Lets the user edit the custom functions text file. On load, the file fills the text box and that
 * text is kept as the baseline, and Save is enabled only while the box differs from it. Saving
 * writes the file, reloads the dictionary of the given CalcPad and closes the window.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using MathEngine.CalcPadItems;
using MathEngine;

namespace MathPadUI.GUI.CustomData
{
    /// <summary>
    /// Interaction logic for CustomFunctionsWindow.xaml
    /// </summary>
    public partial class CustomFunctionsWindow : Window
    {
        CalcPad MyMathPad;
        string CustomFunctionsSavedText;

        public CustomFunctionsWindow(CalcPad mathpad)
        {
            MyMathPad = mathpad;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string text = File.ReadAllText("DataFileAddons\\custom_functions.txt", Encoding.UTF8);
            CustomFunctionTextBox.Text = text;
            CustomFunctionsSavedText = text;

            // Setting the text above raises TextChanged before the baseline is recorded, which
            // enables Save. This line disables it again.
            SaveButton.IsEnabled = false;
        }

        private void CustomFunctionTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (CustomFunctionTextBox.Text == CustomFunctionsSavedText)
                SaveButton.IsEnabled = false;
            else
                SaveButton.IsEnabled = true;

        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            File.WriteAllText("DataFileAddons\\custom_functions.txt", CustomFunctionTextBox.Text);
            MyMathPad.ReloadDictionary();
            Close();
        }
    }
}
