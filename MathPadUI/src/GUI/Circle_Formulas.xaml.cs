/*
 * Solves a circle from one measurement. The calculate handler turns whichever box parses first
 * into a radius and then rewrites all four boxes from that radius. The clear handler empties them.
 */
using System;
using System.Windows;

namespace MathPadUI.GUI
{
    /// <summary>
    /// The first value given of radius, diameter, circumference and area gives the other three.
    /// </summary>
    public partial class Circle_Formulas : Window
    {
        public Circle_Formulas()
        {
            InitializeComponent();
        }

        private void Calculate_Click(object sender, RoutedEventArgs e)
        {
            double r;
            // Boxes are tried in the order radius, diameter, circumference, area, so a filled
            // radius wins over the rest. For example, area 12.566 alone gives r = √(12.566/π) ≈ 2,
            // diameter 4 and circumference ≈ 12.566.
            if (double.TryParse(RadiusBox.Text, out double radius)) { r = radius; }
            else if (double.TryParse(DiameterBox.Text, out double diameter)) { r = diameter / 2; }
            else if (double.TryParse(CircumferenceBox.Text, out double circumference)) { r = circumference / (2 * System.Math.PI); }
            else if (double.TryParse(AreaBox.Text, out double area)) { r = System.Math.Sqrt(area / System.Math.PI); }
            else { MessageBox.Show("Enter one of the four values."); return; }
            // All four boxes are overwritten, including the one typed in, so the next click reads
            // the computed radius first.
            RadiusBox.Text = r.ToString();
            DiameterBox.Text = (2 * r).ToString();
            CircumferenceBox.Text = (2 * System.Math.PI * r).ToString();
            AreaBox.Text = (System.Math.PI * r * r).ToString();
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            RadiusBox.Clear();
            DiameterBox.Clear();
            CircumferenceBox.Clear();
            AreaBox.Clear();
        }
    }
}
