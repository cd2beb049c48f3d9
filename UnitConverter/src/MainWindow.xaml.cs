/*
 * Converts a typed number from a chosen unit into every other unit of the selected category and
 * shows the results in the Output box. Choosing a category fills the unit list. Editing the text,
 * changing the unit or changing the category each run DoConversions. It writes one aligned line
 * per result and then, unless the category is "Metric Prefixes", a second block of prefixed
 * conversions. The EditUnlock flag blocks conversions while the unit list is being refilled.
 */
using MathEngine.Calculators.UnitConverterTool;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;

namespace UnitConverter
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The pattern is not anchored, so any string that contains a digit or a dot matches, for
        /// example "a1".
        /// </summary>
        private const string IsNumberCharacter = @"([0-9])|(\.)";

        private UnitConverterCalc ConvTool = new UnitConverterCalc();

        /// <summary>
        /// While this is false, DoConversions returns at once, so selection events raised by code
        /// are ignored.
        /// </summary>
        private bool EditUnlock;

        public MainWindow()
        {
            InitializeComponent();
            // This needs the Category control, which exists only after InitializeComponent.
            InitializeCategory();
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            EditUnlock = true;
            Input.Focus();

        }

        public void InitializeCategory()
        {
            Category.Items.Add("none");
            foreach (string name in ConvTool.GetUnitCategoryNames())
            {
                Category.Items.Add(name);
            }
            Category.SelectedIndex = 0;
        }

        private void DoConversions()
        {
            if (!EditUnlock) return;

            // get number and unit to convert    
            Output.Clear();

            double dValue;
            // Text that is empty or not a number, or an empty unit list, leaves Output cleared and
            // writes nothing more.
            if (double.TryParse(Input.Text, out dValue) && InputUnit.Items.Count > 0)
            {
                string category = Category.SelectedItem.ToString();
                string unitName = InputUnit.SelectedItem.ToString();

                List<ConversionResult> conversionResults = null;

                // call conversion tool depending on convertion category
                if (category.Equals("Temperature"))
                {
                    conversionResults = ConvTool.ConvertTemperatureUnitToAllOtherUnits(unitName, dValue);
                }
                else
                {
                    conversionResults = ConvTool.ConvertUnitToAllOtherUnits(category, unitName, dValue);
                }

                Output.Clear();

                PrintConversionResults(conversionResults);

                // A blank line separates the main results from the metric prefix block.
                Output.Text += System.Environment.NewLine;

                if (!category.Equals("Metric Prefixes"))
                {
                    conversionResults = ConvTool.AddMetricPrefixConversions(category, unitName, dValue);
                    PrintConversionResults(conversionResults);
                }
            }
        }

        private void PrintConversionResults(List<ConversionResult> conversionResults)
        {
            StringBuilder sbConvResults = new StringBuilder();

            foreach (ConversionResult conversionResult in conversionResults)
            {
                sbConvResults.Append(conversionResult.UnitName);

                // Pads each name to 40 columns so the values line up; a 5-character name gets 35
                // spaces, and a name of 40 or more characters gets none.
                for (int i = 0; i < (40 - conversionResult.UnitName.Length); i++)
                {
                    sbConvResults.Append(" ");
                }

                sbConvResults.Append(conversionResult.ResultingValue);
                sbConvResults.AppendLine();
            }

            Output.Text += sbConvResults.ToString();
        }

        private void Category_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string category = Category.SelectedItem.ToString();

            // fill combobox with available units for this category
            List<string> availableUnits = ConvTool.GetUnitNamesFromUnitCategory(category);

            InputUnit.Items.Clear();

            // When the lookup returns null, the unit list stays cleared and no conversion runs.
            if (availableUnits != null)
            {
                foreach (string unitName in ConvTool.GetUnitNamesFromUnitCategory(category))
                {
                    InputUnit.Items.Add(unitName);
                }

                // Setting SelectedIndex can raise InputUnit_SelectionChanged, so conversion is
                // locked until the list is complete. One explicit conversion then follows.
                EditUnlock = false;
                if (InputUnit.Items.Count > 0)
                {
                    InputUnit.SelectedIndex = 0;
                }

                EditUnlock = true;

                DoConversions();
            }
        }

        private void Input_TextChanged(object sender, TextChangedEventArgs e)
        {
            DoConversions();
        }

        private void InputUnit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DoConversions();
        }

        /// <summary>
        /// Succeeds if the input contains at least one digit or dot anywhere.
        /// </summary>
        public bool IsSingleNumberCharacter(string input)
        {
            return Regex.Match(input, IsNumberCharacter).Success;
        }
    }
}
