using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using MathEngine.Calculators;
using MathEngine.DataTypes;
using MathEngine.Functions;

namespace PercentageCalculator
{
    public partial class MainWindow : Window
    {
        // Flag to avoid event spamming
        bool Lock = false;

        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Solves for whichever one of the three boxes is left empty. A is the number, B is the
        /// percent and C is the result.
        /// </summary>
        private void CalcButton_Click(object sender, RoutedEventArgs e)
        {
            // Count how many TextBoxes are empty, if 0 or more than one do not Proc
            int checkFilled = 0;
            // Only an exact empty string counts as empty. Whitespace counts as filled and then
            // fails parsing.
            if (aTextBox.Text == "") checkFilled++;
            if (bTextBox.Text == "") checkFilled++;
            if (cTextBox.Text == "") checkFilled++;
            // Exactly one empty box is required, since that box is the unknown the calculation
            // solves for.
            if (checkFilled > 1 || checkFilled == 0) return;

            // Get values as double or null if conversion was unsuccessful
            var factor1 = ConvertStringToDouble(aTextBox.Text);
            // B is read as a fraction, so 45% arrives as 0.45.
            var factor2 = ConvertPercentageStringToDouble(bTextBox.Text);
            var factor3 = ConvertStringToDouble(cTextBox.Text);

            // If value not in correct format get out
            if (aTextBox.Text != "" && !factor1.HasValue)
            {
                MessageBox.Show("A TextBox is not in the correct format.");
                return;
            }
            if (bTextBox.Text != "" && !factor2.HasValue)
            {
                MessageBox.Show("B TextBox is not in the correct format.");
                return;
            }
            if (cTextBox.Text != "" && !factor3.HasValue)
            {
                MessageBox.Show("C TextBox is not in the correct format.");
                return;
            }

            // No TextBox has 0 so we are good to pass the variable to Proc
            double result = PercentCalc.Proc(factor1, factor2, factor3);

            // If factor2 is null it means it was calculating OfWhat%IsWhat
            // And this Percentage is not in double 0.45 format but in the 45 format
            if (!factor2.HasValue)
            {
                // We work it this way for the convenience of not having it hard coded
                result *= 100;
                // The result is a fraction and is shown as a percent. For example, 0.45 becomes
                // "45%".
                ansTextBox.Text = result.ToString() + "%";
                return;
            }
            // A or C was the unknown, so the result is a plain number.
            ansTextBox.Text = result.ToString(); // Or class used in this Tab returns a Percentage
        }

        // Clear the Answer TextBox when you change any of the TextBoxes of the CalculatorTab
        private void ATextBox_TextChanged(object sender, TextChangedEventArgs e) => ansTextBox.Clear();
        /// <summary>
        /// Keeps the % suffix on B, then clears the stale answer.
        /// </summary>
        private void BTextBox_TextChanged(object sender, TextChangedEventArgs e) 
        {
            AddPercentSymbol(sender);
            ansTextBox.Clear(); 
        }
        private void CTextBox_TextChanged(object sender, TextChangedEventArgs e) => ansTextBox.Clear();

        private void CalcButton2_Click(object sender, RoutedEventArgs e)
        {
            // Both values are needed, so an empty box means there is nothing to compute.
            if (a2TextBox.Text == "" || b2TextBox.Text == "") return;

            var factor1 = ConvertStringToDouble(a2TextBox.Text);
            var factor2 = ConvertStringToDouble(b2TextBox.Text);

            // If value not in correct format get out
            if (!factor1.HasValue)
            {
                MessageBox.Show("A TextBox is not in the correct format.");
                return;
            }
            if (!factor2.HasValue)
            {
                MessageBox.Show("B TextBox is not in the correct format.");
                return;
            }

            if (!factor1.HasValue)
            {
                MessageBox.Show("A TextBox is not in the correct format.");
                return;
            }
            if (!factor2.HasValue)
            {
                MessageBox.Show("B TextBox is not in the correct format.");
                return;
            }

            // We know we have a value we can use and pass to proc the answer.
            ans2TextBox.Text = AmountOfChange.ChangedByInPercent(factor1.Value, factor2.Value).ToString();
        }

        // Clear TextBox on any change.
        private void A2TextBox_TextChanged(object sender, TextChangedEventArgs e) => ans2TextBox.Clear();
        private void B2TextBox_TextChanged(object sender, TextChangedEventArgs e) => ans2TextBox.Clear();

        /// <summary>
        /// Gives the percent of the number. For example, 20% of 50 is 0.2 * 50 = 10.
        /// </summary>
        private void ButtonOf_Click(object sender, RoutedEventArgs e)
        {
            // Convert TextBoxes.
            var factor1 = ConvertPercentageStringToDouble(PercentTextBox.Text);
            var factor2 = ConvertStringToDouble(NumberTextBox.Text);

            // Check if they are in the correct format.
            if (!factor1.HasValue)
            {
                MessageBox.Show("Percent not in correct format.");
                return;
            }
            if (!factor2.HasValue)
            {
                MessageBox.Show("Number not in correct format.");
                return;
            }

            // Both nullables hold values at this point, so the product is never null.
            ans3TextBox.Text = (factor1 * factor2).ToString();
        }

        private void ButtonOff_Click(object sender, RoutedEventArgs e)
        {
            // Convert TextBoxes.
            var factor1 = ConvertPercentageStringToDouble(PercentTextBox.Text);
            var factor2 = ConvertStringToDouble(NumberTextBox.Text);

            // Check if they are in the correct format.
            if (!factor1.HasValue)
            {
                MessageBox.Show("Percent not in correct format.");
                return;
            }
            if (!factor2.HasValue)
            {
                MessageBox.Show("Number not in correct format.");
                return;
            }

            // The percent is passed as a fraction, such as 0.2 for 20%, along with the number.
            ans3TextBox.Text = MathEngine.Functions.Off.
                Proc((Number)factor1.Value, (Number)factor2.Value).ToString();
        }

        private void ButtonOn_Click(object sender, RoutedEventArgs e)
        {
            // Convert TextBoxes.
            var factor1 = ConvertPercentageStringToDouble(PercentTextBox.Text);
            var factor2 = ConvertStringToDouble(NumberTextBox.Text);

            // Check if they are in the correct format.
            if (!factor1.HasValue)
            {
                MessageBox.Show("Percent not in correct format.");
                return;
            }
            if (!factor2.HasValue)
            {
                MessageBox.Show("Number not in correct format.");
                return;
            }

            // The percent is passed as a fraction together with the number, the same way as for
            // Off.
            ans3TextBox.Text = MathEngine.Functions.On.
                Proc((Number)factor1.Value, (Number)factor2.Value).ToString();
        }

        /// <summary>
        /// Keeps the % suffix before clearing the stale answer.
        /// </summary>
        private void PercentTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            AddPercentSymbol(sender);
            ans3TextBox.Clear();
        }
        private void NumberTextBox_TextChanged(object sender, TextChangedEventArgs e) => ans3TextBox.Clear();

        // Percentages come in with a % at the end
        // Ex: 49%. We need that number as double so we take the % off.
        // We also, need it to be its true percentage value, for example if
        // we only take off the % = 49 while it should be 0.49.
        // We then gotta multiply it by 0.01 to get the correct value.
        private Nullable<double> ConvertPercentageStringToDouble(string percentage)
        {
            // Last letter is always a % so we do not take it.
            // This also allows us to work with strings that are not in Percentage Format
            double result;
            // An empty string must return here, because Substring(0, -1) would throw
            // ArgumentOutOfRangeException.
            if (percentage == "")
            {
                return null;
            }

            // This relies on AddPercentSymbol having put the % last. For example, "49%" becomes
            // "49", then 49, then 0.49.
            if (double.TryParse(percentage.Substring(0, percentage.Length - 1), out result))
            {
                return result * 0.01;
            }

            return null;
        }
        private Nullable<double> ConvertStringToDouble(string number)
        {
            // Converting a string into a double can fail! 
            // TryParse is better than Parse because Parse throws exceptions
            // when string cannot be converted.
            double outputValue;
            // TryParse uses the current culture, so the decimal separator follows the user's
            // locale.
            if (Double.TryParse(number, out outputValue))
            {
                return outputValue;
            }

            // TryParse can fail, so return null for that.
            return null;
        }

        /// <summary>
        /// Keeps a trailing % on a percent box. Setting Text here raises TextChanged again, which
        /// calls back into this method, so the Lock flag stops that nested call from acting.
        /// </summary>
        private void AddPercentSymbol(object sender)
        {
            // Get sender
            TextBox textBox = (TextBox)sender;
            string str = textBox.Text;
            // A lone % is left when the user deletes every digit. Clearing it returns the box to
            // empty, which the Calculator tab reads as the unknown field.
            if (str == "%")
            {
                textBox.Text = "";
                return;
            }
            if (str.Length == 0)
            {
                return;
            }
            // When Lock is set, this call came from the Text assignment below, so it must not
            // append again.
            if (Lock)
            {
                return;
            }

            // Actions that cause the event to fire.
            Lock = true;
            if (!str.Contains("%"))
            {
                // The caret lands after the new %. Moving it back one place lets further typing go
                // before the symbol.
                textBox.Text = textBox.Text + "%";
                // Set cursor back to where it belongs
                textBox.SelectionStart = textBox.Text.Length - 1;
            }
            Lock = false;
        }
    }
}
