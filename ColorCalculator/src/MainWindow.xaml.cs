/*
 * Keeps five text boxes (hex, RGB, CMY, CMYK and HSL) showing one color, and paints a label with
 * that color. Editing a box raises its TextChanged handler, which calls the matching Set*Box
 * method. That method clears the other boxes, turns the input into an RGB string with the
 * MathEngine converters, derives the other notations from that string and repaints the label
 * through SetColor. The shared Lock flag stops the text writes made during one update from
 * starting nested updates. Menu items either pick a named color, which ColorTool turns into hex,
 * or open a reference web page in the browser.
 */
using MathEngine;
using MathEngine.Functions.Color;
using MathEngine.Tools;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ColorCalculator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Re-entrancy guard shared by every Set*Box method. Writing or clearing a box raises that
        /// box's TextChanged, which calls another Set*Box method. While Lock is true those nested
        /// calls return at once, so one edit produces one update instead of a chain of them.
        /// </summary>
        private bool Lock;

        public MainWindow()
        {
            InitializeComponent();

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting the text raises HexRGBTextBox_TextChanged, which runs SetHexBox, so the
            // window opens with black filled into every notation.
            HexRGBTextBox.Text = "000000";
        }

        /// <summary>
        /// Unlike the Set*Box methods, this also empties the hex input box.
        /// </summary>
        private void ClearAll()
        {
            ColorLabel.Content = "";
            HexRGBTextBox.Clear();
            RGBTextBox.Clear();
            CMYTextBox.Clear();
            CMYKTextBox.Clear();
            HSLTextBox.Clear();
        }

        /// <summary>
        /// Each assignment raises that box's TextChanged, so callers must already hold Lock.
        /// </summary>
        private void SetAll(string hex, string rgb, string cmy, string cmyk, string hsl)
        {
            HexRGBTextBox.Text = hex;
            RGBTextBox.Text = rgb;
            CMYTextBox.Text = cmy;
            CMYKTextBox.Text = cmyk;
            HSLTextBox.Text = hsl;
        }

        /// <summary>
        /// Parses the RGB string into bytes, using indices 0 to 2 as red, green and blue, and
        /// paints the label. When a name is given, the label reads as the last item of
        /// ColorTool.SelectedColors followed by the RGB text in parentheses; otherwise it shows
        /// only the RGB text.
        /// </summary>
        private void SetColor(string rgb, string name = null)
        {
            try
            {
                var _byte = ColorTool.RGBToByteArray(rgb);
                var color = Color.FromRgb(_byte[0], _byte[1], _byte[2]);
                ColorLabel.Background = new SolidColorBrush(color);

                if (name != null)
                {
                    ColorLabel.Content = string.Format("{0} ({1})", ColorTool.SelectedColors.LastItem(), rgb);
                }
                else
                {
                    ColorLabel.Content = string.Format("{0}", rgb);
                }
            }
            catch (Exception ex)
            {
                // A parse failure is logged and swallowed, so the label keeps its previous
                // background.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the hex code for a color name and fills every box from it, passing the name on
        /// so the label shows it.
        /// </summary>
        private void SetColorByName(string name)
        {
            string hex = ColorTool.GetColorHex(name);

            SetAllBoxes(hex, name);
        }

        /// <summary>
        /// Follows the same steps as SetHexBox; it is the path taken by SetColorByName.
        /// </summary>
        private void SetAllBoxes(string hex, string name = null)
        {
            if (Lock) return;
            // Lock is set before the boxes are cleared, because each Clear raises TextChanged and
            // would otherwise start a nested update.
            Lock = true;

            ColorLabel.Content = "";
            RGBTextBox.Clear();
            CMYTextBox.Clear();
            CMYKTextBox.Clear();
            HSLTextBox.Clear();

            // Only complete 3- or 6-digit inputs are converted. Partial typing leaves the other
            // boxes empty, and Lock must be released on this early exit.
            if (hex.Length != 3 && hex.Length != 6)
            {
                Lock = false;
                return;
            }

            string hex2 = hex;
            if (hex.Length == 3)
            {
                // Only the expanded copy goes to the converter. SetAll is given the original hex,
                // so the box keeps the user's shorthand text.
                hex2 = ColorTool.Hex3toHex6(hex);
            }
            
            try
            {
                var rgb = Hex2RGB.Proc(hex2);
                var cmy = RGB2CMY.ProcAndReturnString(rgb);
                var cmyk = RGB2CMYK.ProcAndReturnString(rgb);
                var hsl = RGB2HSL.ProcAndReturnString(rgb);

                SetAll(hex, rgb, cmy, cmyk, hsl);
                SetColor(rgb, name);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Reached after both success and a caught exception, so a failed conversion can never
            // leave the window locked.
            Lock = false;
        }

        /// <summary>
        /// Runs when the hex box is edited. All conversions finish before any box is written, so a
        /// conversion error leaves the other boxes cleared rather than half filled.
        /// </summary>
        private void SetHexBox(string hex, string name = null)
        {
            if(Lock) return;
            Lock = true;

            ColorLabel.Content = "";
            RGBTextBox.Clear();
            CMYTextBox.Clear();
            CMYKTextBox.Clear();
            HSLTextBox.Clear();

            if (hex.Length != 3 && hex.Length != 6)
            {
                Lock = false;
                return;
            }

            string hex2 = hex;
            if(hex.Length == 3)
            {
                hex2 = ColorTool.Hex3toHex6(hex);
            }
            
            try
            {
                var rgb = Hex2RGB.Proc(hex2);
                var cmy = RGB2CMY.ProcAndReturnString(rgb);
                var cmyk = RGB2CMYK.ProcAndReturnString(rgb);
                var hsl = RGB2HSL.ProcAndReturnString(rgb);

                SetAll(hex, rgb, cmy, cmyk, hsl);
                SetColor(rgb, name);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            Lock = false;
        }

        private void SetRGBBox(string rgb, string name = null)
        {
            if (Lock) return;
            Lock = true;

            ColorLabel.Content = "";
            HexRGBTextBox.Clear();
            CMYTextBox.Clear();
            CMYKTextBox.Clear();
            HSLTextBox.Clear();

            // RGB text shorter than 5 or longer than 12 characters is treated as incomplete and
            // not converted.
            if (rgb.Length < 5 || rgb.Length > 12)
            {
                Lock = false;
                return;
            }
            
            try
            {
                // The label is painted before the boxes are filled. If a later conversion throws,
                // the label already shows the new color while some boxes stay empty.
                SetColor(rgb, name);
                HexRGBTextBox.Text = RGB2Hex.Proc(rgb);
                RGBTextBox.Text = rgb;
                CMYTextBox.Text = RGB2CMY.ProcAndReturnString(rgb);
                CMYKTextBox.Text = RGB2CMYK.ProcAndReturnString(rgb);
                HSLTextBox.Text = RGB2HSL.ProcAndReturnString(rgb);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            Lock = false;
        }

        private void SetCMYBox(string cmy, string name = null)
        {
            if (Lock) return;
            Lock = true;

            ColorLabel.Content = "";
            HexRGBTextBox.Clear();
            RGBTextBox.Clear();
            CMYKTextBox.Clear();
            HSLTextBox.Clear();

            // CMY text shorter than 5 characters is skipped. Otherwise it is converted to RGB
            // first, and the other notations are derived from that RGB string.
            if (cmy.Length < 5)
            {
                Lock = false;
                return;
            }

            try
            {
                var rgb = CMY2RGB.ProcAndReturnString(cmy);

                SetColor(rgb);
                HexRGBTextBox.Text = RGB2Hex.Proc(rgb);
                RGBTextBox.Text = rgb;
                CMYTextBox.Text = cmy;
                CMYKTextBox.Text = RGB2CMYK.ProcAndReturnString(rgb);
                HSLTextBox.Text = RGB2HSL.ProcAndReturnString(rgb);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            Lock = false;
        }

        private void SetCMYKBox(string cmyk, string name = null)
        {
            if (Lock) return;
            Lock = true;

            ColorLabel.Content = "";
            HexRGBTextBox.Clear();
            RGBTextBox.Clear();
            CMYTextBox.Clear();
            HSLTextBox.Clear();

            // CMYK text needs at least 7 characters, allowing for its fourth component, before it
            // is converted.
            if (cmyk.Length < 7)
            {
                Lock = false;
                return;
            }

            try
            {
                var rgb = CMYK2RGB.ProcAndReturnString(cmyk);

                SetColor(rgb);
                HexRGBTextBox.Text = RGB2Hex.Proc(rgb);
                RGBTextBox.Text = rgb;
                // CMY is computed straight from the CMYK input, while hex and HSL come from the
                // intermediate RGB string.
                CMYTextBox.Text = CMYK2CMY.ProcAndReturnString(cmyk);
                CMYKTextBox.Text = cmyk;
                HSLTextBox.Text = RGB2HSL.ProcAndReturnString(rgb);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            Lock = false;
        }

        private void SetHSLBox(string hsl, string name = null)
        {
            if (Lock) return;
            Lock = true;

            ColorLabel.Content = "";
            HexRGBTextBox.Clear();
            RGBTextBox.Clear();
            CMYTextBox.Clear();
            CMYKTextBox.Clear();

            if (hsl.Length < 5)
            {
                Lock = false;
                return;
            }
            
            try
            {
                // HSL is converted to RGB, and every other notation is derived from that RGB
                // string.
                var rgb = HSL2RGB.ProcAndReturnString(hsl);

                SetColor(rgb);
                HexRGBTextBox.Text = RGB2Hex.Proc(rgb);
                RGBTextBox.Text = rgb;
                CMYTextBox.Text = RGB2CMY.ProcAndReturnString(rgb);
                CMYKTextBox.Text = RGB2CMYK.ProcAndReturnString(rgb);
                HSLTextBox.Text = hsl;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            Lock = false;
        }

        /// <summary>
        /// The five TextChanged handlers forward the box's current text to the matching Set*Box
        /// method, where Lock filters out changes the program itself made.
        /// </summary>
        private void HexRGBTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetHexBox(HexRGBTextBox.Text);
        }

        private void RGBTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetRGBBox(RGBTextBox.Text);
        }

        private void CMYTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetCMYBox(CMYTextBox.Text);
        }

        private void CMYKTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetCMYKBox(CMYKTextBox.Text);
        }

        private void HSLTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetHSLBox(HSLTextBox.Text);
        }

        private void SetColor_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's header text is used as the color name for the lookup.
            string name = (sender as MenuItem).Header.ToString();
            SetColorByName(name);
        }

        private void ColorHexDotCom_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute lets the operating system open the address in the default browser,
            // since a web address is not an executable file.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.color-hex.com/color-names.html") { UseShellExecute = true });
        }

        private void RapidTablesDotCom_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.rapidtables.com/web/color/RGB_Color.htm") { UseShellExecute = true });
        }

        private void WikiwandDotCom_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://www.wikiwand.com/en/Web_colors") { UseShellExecute = true });
        }

        private void ColorHexaDotCom_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.colorhexa.com") { UseShellExecute = true });
        }

        private void ComputerHopeDotCom_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("http://www.computerhope.com/htmcolor.htm") { UseShellExecute = true });
        }
    }
}
