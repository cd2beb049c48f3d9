/*
 * Lets the user edit the custom units file, either directly in the text box or through the name,
 * value and dimension fields. The text box is compared with a saved baseline so that Save is
 * enabled only after an edit. Adding an entry appends a line to the box, moves the baseline to the
 * new text and writes the file at once. Every write is followed by a reload of the given CalcPad's
 * dictionary.
 */
using MathEngine.CalcPadItems;
using MathEngine.UnitModule;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using MathPadUI.GUI;

namespace MathPadUI.GUI.CustomData
{
    /// <summary>
    /// Interaction logic for CustomUnitsWindow.xaml
    /// </summary>
    public partial class CustomUnitsWindow : Window
    {
        CalcPad MyMathPad;
        string UnitsTextBoxSavedText;

        public CustomUnitsWindow(CalcPad mathpad)
        {
            MyMathPad = mathpad;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadUnits();
            UnitsTextBoxSavedText = CustomUnitsTextBox.Text;

            // LoadUnits set the text while the baseline was still unset, so TextChanged enabled
            // Save. This keeps it disabled until a real edit.
            SaveButton.IsEnabled = false;

            foreach (string item in QuantityTool.QList.GetAllPhysicalQuantityNames())
            {
                DimensionField.Items.Add(item);
            }

            // Selecting the first item raises SelectionChanged, which sets the value label for
            // that dimension.
            DimensionField.SelectedIndex = 0;
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            SaveUnits();
            Close();
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            string name = NameField.Text;
            string value = ValueField.Text;
            string dimension = DimensionField.Text.Replace(" ", "");
            // Builds one comma-separated line, with the spaces taken out of the dimension. For
            // example, name "ft2", value "0.3" and a dimension shown as "Electric Current" give
            // "ft2,0.3,ElectricCurrent". Name and value are written exactly as typed.
            UnitsTextBoxSavedText = CustomUnitsTextBox.Text + Environment.NewLine + string.Format("{0},{1},{2}", name, value, dimension);

            // The entry is added to the text in the box, edits not yet saved included. The box
            // equals the baseline, so Save stays disabled.
            CustomUnitsTextBox.Text = UnitsTextBoxSavedText;
            SaveUnits();

            NameField.Clear();
            ValueField.Clear();
            // Going back to the first dimension raises SelectionChanged again, which resets the
            // label.
            DimensionField.SelectedIndex = 0;
        }

        private void DimensionField_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "none" entry has no SI unit, so the label stays generic. Other entries have
            // their spaces removed, the same form AddButton_Click writes to the file.
            if (DimensionField.SelectedValue.ToString() == "none")
            {
                ValueLabel.Content = "Value";
            }
            else
            { 
                string dim = DimensionField.SelectedValue.ToString().Replace(" ", "");
                string unitname = QuantityTool.QList.GetSIUnit(dim).Name;
                ValueLabel.Content = string.Format("Value in {0}(s)", unitname);
            }
        }

        private void CustomUnitsTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (CustomUnitsTextBox.Text == UnitsTextBoxSavedText)
                SaveButton.IsEnabled = false;
            else 
                SaveButton.IsEnabled = true;
        }

        private void WarningButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("This warning only concerns MASS units, and is only a problem " +
                            "if you plan on entering custom MASS units directly into the text box.\r\n\r\n" +
                            "All mass units are stored with their values in JOULES. This is due to the fact that " +
                            "Energy = Mass * Speed of Light ^ 2. By storing them as joules, MathPad can easily convert between " +
                            "mass and energy.\r\n\r\nHowever, to make things easier for you, if you use the 'Add Entry' " +
                            "feature, you type the value of your unit in KILOGRAMS and MathPad converts it to joules for you. " +
                            "So when you look in the 'Unit' tab, you'll see that the value it is stored in is HUGE because it's in JOULES.", 
                            "Warning");
        }

        private void LoadUnits()
        {
            string filetext = File.ReadAllText("DataFileAddons\\custom_units.txt", Encoding.UTF8);
            CustomUnitsTextBox.Text = filetext;
        }

        /// <summary>
        /// Called by both Save and Add, so every write to the file is followed by ReloadDictionary
        /// on the CalcPad passed to the constructor.
        /// </summary>
        private void SaveUnits()
        {
            File.WriteAllText("DataFileAddons\\custom_units.txt", CustomUnitsTextBox.Text);
            MyMathPad.ReloadDictionary();
        }
    }
}
