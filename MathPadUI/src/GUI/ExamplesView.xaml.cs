/*
 * Fills the main window's page with sample calculator input. A click on an example button reads
 * the button's caption, clears the page, builds the matching sample text with one of the private
 * builder methods, and adds that text to the page. Each builder returns a StringBuilder's text
 * with one expression per line and blank lines between groups. The window holds the main window it
 * was opened from and copies its Topmost value.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;

using MathEngine;
using MyToolBox;


namespace MathPadUI.GUI {
    public partial class ExamplesView : Window {
        /// <summary>
        /// Main window whose Page text box receives the example text; set once in the constructor.
        /// </summary>
        private readonly MainWindow MathPadWindow;



        public ExamplesView(MainWindow main) {
            MathPadWindow = main;
            // Copies the caller's Topmost flag so this window shares the main window's
            // always-on-top state.
            Topmost = main.Topmost;
            InitializeComponent();
        }

        private void ExampleButton_Click(object sender, RoutedEventArgs e) {
            // The caption is the lookup key and must match a case label exactly, ampersand
            // included as in "Tips & Sales".
            var button = (sender as Button).Content.ToString();

            ((TextBox)MathPadWindow.Page).Clear();
            // Stays empty when the caption matches no case, leaving the page blank after AddText.
            string text = "";
            // Each case maps one caption to one builder, so a new example needs a button caption
            // and a case with the same text.
            switch (button) {
                case "Random Examples":
                    text = RandomExamples();
                    break;
                case "Variables":
                    text = Variables();
                    break;
                case "User Functions":
                    text = UserDefinedFunctions();
                    break;
                case "Tips & Sales":
                    text = TipsAndSales();
                    break;
                case "Units":
                    text = Units();
                    break;
                case "Units: Currency":
                    text = UnitsCurrency();
                    break;
                case "Units: Physics":
                    text = UnitsPhysics();
                    break;
                case "Numbers":
                    text = Numbers();
                    break;
                case "Vectors":
                    text = Vectors();
                    break;
                case "Logic":
                    text = LogicBooleans();
                    break;
                case "Bitwise":
                    text = Bitwise();
                    break;
                case "Summations":
                    text = Summations();
                    break;
                case "Convert To Fraction":
                    text = ConvertToFraction();
                    break;
                case "Convert To Words":
                    text = ConvertToWords();
                    break;
            }

            ((TextBox)MathPadWindow.Page).AddText(text);
        }

        /// <summary>
        /// Mixed tour of comments, arithmetic, a function and variables; x is set to 2 and later to
        /// 10, with a "3x" line after each.
        /// </summary>
        private string RandomExamples() {
            StringBuilder output = new StringBuilder();
            // Comment lines use MoreSettings.CommentSign rather than a fixed marker, so they
            // follow whatever sign that setting holds.
            output.AppendLine($"{MoreSettings.CommentSign} This is a  comment");
            output.AppendLine("2+sqrt(4)");
            output.AppendLine("42+sin(8)");
            output.AppendLine("3.14159265*2");
            output.AppendLine("f(x)=x^2+1");
            output.AppendLine("f(3)");
            output.AppendLine("f(3) + f(4)");
            output.AppendLine("x=2");
            output.AppendLine("y=4");
            output.AppendLine("x+2y");
            output.AppendLine("3x");
            output.AppendLine("x=10");
            output.AppendLine("3x");
            return output.ToString();
        }

        /// <summary>
        /// Shows three assignment forms (=, "is" and a colon) and the "-&gt;" form that puts the
        /// target name on the right.
        /// </summary>
        private string Variables() {
            StringBuilder output = new StringBuilder();
            output.AppendLine($"{MoreSettings.CommentSign} Different syntax");
            // AppendLine with no argument adds only a line break, giving the blank lines between
            // groups.
            output.AppendLine();

            output.AppendLine("x = 5");
            output.AppendLine("y is 7");
            output.AppendLine("price: 5");
            output.AppendLine();

            output.AppendLine("2x");
            output.AppendLine("x + 3y");
            output.AppendLine("3x + price");
            output.AppendLine();

            output.AppendLine("5 + 4 -> x");
            output.AppendLine("3x");
            return output.ToString();
        }

        /// <summary>
        /// Single-argument definitions and calls, a nested call f(g(6)) placed after both
        /// definitions, then a three-parameter function.
        /// </summary>
        private string UserDefinedFunctions() {
            StringBuilder output = new StringBuilder();
            output.AppendLine("f(x) = x^2");
            output.AppendLine("f(3)");
            output.AppendLine("f(8)");
            output.AppendLine();

            output.AppendLine("g(x) = 2x");
            output.AppendLine("g(9) + g(7)");
            output.AppendLine();

            output.AppendLine("f(g(6))");
            output.AppendLine();

            output.AppendLine("addstuff(x,y,z) = x + y + z");
            output.AppendLine("addstuff(8,4,1)");
            return output.ToString();
        }

        /// <summary>
        /// Three commented groups: a percentage of an amount, an amount plus a percentage, and an
        /// amount minus a percentage.
        /// </summary>
        private string TipsAndSales() {
            StringBuilder output = new StringBuilder();
            output.AppendLine($"{MoreSettings.CommentSign} Shows you how much to tip.");
            output.AppendLine("20% of $34");
            output.AppendLine("15% of $34");
            output.AppendLine();

            output.AppendLine($"{MoreSettings.CommentSign} Adds tip to total cost.");
            output.AppendLine("$34 + 20%");
            output.AppendLine("$34 + 15%");
            output.AppendLine("$34 + 10%");
            output.AppendLine("$34 + 1%");
            output.AppendLine();

            output.AppendLine($"{MoreSettings.CommentSign} Shows the new sale price.");
            // These three lines use the same numbers, $63.95 and 20%, worded as minus, "off" and
            // "off of".
            output.AppendLine("$63.95 - 20%");
            output.AppendLine("20% off $63.95");
            output.AppendLine("20% off of $63.95");

            return output.ToString();
        }

        /// <summary>
        /// Conversions with "to" and "in", sums of mixed units, sin with and without a degree unit,
        /// and a named constant.
        /// </summary>
        private string Units() {
            StringBuilder output = new StringBuilder();
            output.AppendLine("meter to foot");
            output.AppendLine("pound in oz");
            output.AppendLine("8 megabytes to bits");
            output.AppendLine();
            
            output.AppendLine("5 meters + foot + 5 inches");
            output.AppendLine("1 gallon + 4 cups in pints");
            output.AppendLine();

            output.AppendLine("sin(1)");
            output.AppendLine("sin(1 degree)");
            output.AppendLine();

            output.AppendLine("speed of light");
            output.AppendLine("speed of light in mph");
            output.AppendLine("ans in words");

            return output.ToString();
        }

        /// <summary>
        /// The leading comment tells the reader this feature must be switched on in settings before
        /// these lines are useful.
        /// </summary>
        private string UnitsCurrency() {
            StringBuilder output = new StringBuilder();

            output.AppendLine($"{MoreSettings.CommentSign} Must be enabled in settings!");
            output.AppendLine("EUR to USD");
            output.AppendLine("BTC to USD");
            output.AppendLine("XMR to USD");
            output.AppendLine();

            output.AppendLine("$10.50 to eur");
            output.AppendLine("$500 in btc");
            output.AppendLine();

            output.AppendLine("$10.50 + quarter in EUR");
            output.AppendLine("20 eur + 5 usd + 0.007 btc");
            return output.ToString();
        }

        /// <summary>
        /// Assigns c, defines E(m) from it, converts results to megatons and words, then reassigns
        /// c in mph partway down.
        /// </summary>
        private string UnitsPhysics() {
            StringBuilder output = new StringBuilder();

            output.AppendLine("// E = mc²");
            output.AppendLine("c = speed of light");
            output.AppendLine("E(m) = m * c^2");
            output.AppendLine();

            output.AppendLine("// Convert mass to energy");
            output.AppendLine("E(80 kilograms) to megatons (tnt) in words");
            output.AppendLine("E(176 pounds) in megatons (tnt) in words");
            output.AppendLine();

            output.AppendLine("// Switch to USA units");
            output.AppendLine("c = speed of light in mph");
            output.AppendLine();

            output.AppendLine("// Mass to energy conversion done for you");
            output.AppendLine("180 pounds to megatons (tnt) in words");
            output.AppendLine();

            output.AppendLine("// Earth");
            output.AppendLine("Earth.Circumference in inches to words");
            output.AppendLine("Earth.Gravity");
            output.AppendLine();

            output.AppendLine("// Twinkie = 150 calories = 628 kilojoules");
            output.AppendLine("15 megatons (tnt) in twinkies");

            return output.ToString();
        }

        /// <summary>
        /// Most lines write 25,800,000 in different notations; 25.8e-6 is the negative-exponent
        /// counterpart.
        /// </summary>
        private string Numbers() {
            StringBuilder output = new StringBuilder();

            output.AppendLine("// Different syntax");
            output.AppendLine("25800000");
            output.AppendLine("25,800,000");
            output.AppendLine("25 800 000");
            output.AppendLine("25,800k");
            output.AppendLine("25.8kk");
            output.AppendLine("25.8 × 10 ^ 6");
            output.AppendLine("25.8e6");
            output.AppendLine("25.8e+6");
            output.AppendLine("25.8e-6");
            output.AppendLine("25.8 million");

            output.AppendLine("// Base 2, 8, and 16");
            // Prefixes 0b, 0o and 0x mark base 2, 8 and 16, so these literals are 6, 56 and 255 in
            // decimal.
            output.AppendLine("0b110");
            output.AppendLine("0o70");
            output.AppendLine("0xff");

            return output.ToString();
        }

        /// <summary>
        /// Vectors in angle brackets with two or three components, then named vectors combined with
        /// scalars as 2u + 3v.
        /// </summary>
        private string Vectors() {
            StringBuilder output = new StringBuilder();

            output.AppendLine("<2,2> + <4,5>");
            output.AppendLine("<2,2,4> + <3,6,10>");
            output.AppendLine("<2,2> - <2,4>");
            output.AppendLine();

            output.AppendLine("u = <4,5>");
            output.AppendLine("v = <6,8.5>");
            output.AppendLine();

            output.AppendLine("u + v");
            output.AppendLine("u - v");
            output.AppendLine("2u + 3v");

            return output.ToString();
        }
        /// <summary>
        /// Word operators (and, xor, or, not) next to symbol forms (!=, !, ==, &amp;&amp;), plus a
        /// comparison.
        /// </summary>
        private string LogicBooleans() {
            StringBuilder output = new StringBuilder();

            output.AppendLine($"{MoreSettings.CommentSign} Logic");
            output.AppendLine("a = true");
            output.AppendLine("b = false");
            output.AppendLine();
            
            output.AppendLine("a and b");
            output.AppendLine("a xor b");
            output.AppendLine("a or b");
            output.AppendLine("2 < 3");
            output.AppendLine();
            
            output.AppendLine("a != b");
            output.AppendLine("!(2==2)");
            output.AppendLine("true == false or true");
            output.AppendLine("a == not b && 2 == 2");

            return output.ToString();
        }

        /// <summary>
        /// Bitwise examples with decimal and 0b operands; for instance 12 &amp; 4 is 1100 &amp;
        /// 0100 = 0100, which is 4.
        /// </summary>
        private string Bitwise() {
            StringBuilder output = new StringBuilder();

            output.AppendLine($"{MoreSettings.CommentSign} Bitwise operations");
            output.AppendLine("12 & 4");
            output.AppendLine("1 & 1");
            output.AppendLine("8 xor 9");
            output.AppendLine("~1");
            output.AppendLine();
            
            output.AppendLine("8 or 7 in bin");
            output.AppendLine("0b10 xor 0b1");
            output.AppendLine("ans in bin");
            output.AppendLine();

            output.AppendLine("0b1011 >> 0b1 in bin");
            output.AppendLine("8 >> 1");
            output.AppendLine("0b1011 << 0b1 in bin");
            output.AppendLine("8 << 1");

            return output.ToString();
        }

        /// <summary>
        /// The term comes first and two numbers follow; the comment line states that i is the
        /// default variable.
        /// </summary>
        private string Summations() {
            StringBuilder output = new StringBuilder();
            output.AppendLine($"{MoreSettings.CommentSign} By default 'i' is the variable.");
            output.AppendLine("summation(2i,1,100)");
            output.AppendLine("summation(2i^3,5,20)");
            return output.ToString();
        }

        /// <summary>
        /// Percentages and decimals to fractions; 3/9 is already a fraction and reduces to 1/3.
        /// </summary>
        private string ConvertToFraction() {
            StringBuilder output = new StringBuilder();
            output.AppendLine("90% to fraction");
            output.AppendLine("1% to fraction");
            output.AppendLine("0.1% in fraction");
            output.AppendLine("100% in fraction");
            output.AppendLine();

            output.AppendLine("2.5 to fraction");
            output.AppendLine("3/9 to fraction");
            output.AppendLine("6.5 in fraction");
            output.AppendLine("8.2 in fraction");
            return output.ToString();
        }

        /// <summary>
        /// Values are followed by "ans" lines, so line order matters: moving an "ans" line puts it
        /// after a different expression.
        /// </summary>
        private string ConvertToWords() {
            StringBuilder output = new StringBuilder();
            output.AppendLine($"{MoreSettings.CommentSign} Make numbers easier to read");
            output.AppendLine();
            output.AppendLine("years in seconds");
            output.AppendLine("ans in words");
            output.AppendLine();
            output.AppendLine("8 nanometers");
            output.AppendLine("ans to meters");
            output.AppendLine("ans in words");
            output.AppendLine();
            output.AppendLine("Moon.AverageDistanceFromEarth");
            output.AppendLine("ans in inches");
            output.AppendLine("ans in words");
            output.AppendLine();
            // The same ratio written with plain digits, comma groups and words; 1.3 billion over
            // 300 million is about 4.33.
            output.AppendLine("$1300000000 / $300000000");
            output.AppendLine("$1,300,000,000 / $300,000,000");
            output.AppendLine("$1.3 billion / $300 million");
            output.AppendLine();
            output.AppendLine("$1 trillion to pennies");
            output.AppendLine("ans in words");
            output.AppendLine();
            output.AppendLine("24,500,430,764 in words");
            output.AppendLine();
            output.AppendLine("0.0000073264 + 0.0000042");
            output.AppendLine("ans in words");
            return output.ToString();

        }
    }
}
