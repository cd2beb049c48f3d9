/*
 * Reconverts the input on every change. It looks up the digit alphabet for the base chosen in
 * BaseBox, then passes the trimmed, lower-cased text to NumberBaseCalc.BaseToBase once for each of
 * the four output bases.
 */
using System.Windows;
using System.Windows.Controls;
using MathEngine.Calculators;

namespace MathPadUI.NumberBaseConverter
{
    /// <summary>
    /// Shows a value given in base 2, 8, 10 or 16 in all four bases, through NumberBaseCalc.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Input_Changed(object sender, RoutedEventArgs e)
        {
            // The handler can fire while InitializeComponent is still running, before the output
            // boxes exist.
            if (BinBox == null) return; // still loading
            // The selected item's content must be a numeric string such as "16", or int.Parse
            // throws.
            string alphabet = NumberBaseCalc.GetNumberBaseAlphabet(int.Parse((string)((ComboBoxItem)BaseBox.SelectedItem).Content));
            string value = InputBox.Text.Trim().ToLower();
            BinBox.Text = NumberBaseCalc.BaseToBase(value, alphabet, NumberBaseCalc.Bin);
            OctBox.Text = NumberBaseCalc.BaseToBase(value, alphabet, NumberBaseCalc.Oct);
            DecBox.Text = NumberBaseCalc.BaseToBase(value, alphabet, NumberBaseCalc.Dec);
            HexBox.Text = NumberBaseCalc.BaseToBase(value, alphabet, NumberBaseCalc.Hex);
        }
    }
}
