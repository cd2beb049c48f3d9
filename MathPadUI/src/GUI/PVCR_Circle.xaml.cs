using System;
using System.Windows;
using System.Windows.Controls;

namespace MathPadUI.GUI
{
    /// <summary>
    /// Ohm's law and the power law (V = I·R, P = V·I): any two of the four values give the other two.
    /// </summary>
    public partial class PVCR_Circle : Window
    {
        public PVCR_Circle()
        {
            InitializeComponent();
        }

        private void Calculate_Click(object sender, RoutedEventArgs e)
        {
            double? p = Read(PowerBox), v = Read(VoltageBox), i = Read(CurrentBox), r = Read(ResistanceBox);
            // Pairs are checked in the order V&I, V&R, V&P, I&R, I&P, R&P. With more than two
            // values, the first matching pair wins and the others are recomputed. For example,
            // V=12 with R=4 gives I=3 and P=36.
            if (v.HasValue && i.HasValue) { r = v / i; p = v * i; }
            else if (v.HasValue && r.HasValue) { i = v / r; p = v * v / r; }
            else if (v.HasValue && p.HasValue) { i = p / v; r = v * v / p; }
            else if (i.HasValue && r.HasValue) { v = i * r; p = i * i * r; }
            else if (i.HasValue && p.HasValue) { v = p / i; r = p / (i * i); }
            else if (r.HasValue && p.HasValue) { v = System.Math.Sqrt(p.Value * r.Value); i = System.Math.Sqrt(p.Value / r.Value); }
            else { MessageBox.Show("Enter two of the four values."); return; }
            PowerBox.Text = p.ToString();
            VoltageBox.Text = v.ToString();
            CurrentBox.Text = i.ToString();
            ResistanceBox.Text = r.ToString();
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            PowerBox.Clear();
            VoltageBox.Clear();
            CurrentBox.Clear();
            ResistanceBox.Clear();
        }

        private static double? Read(TextBox box)
        {
            // Text that does not parse counts as not given, and that includes an empty box.
            return double.TryParse(box.Text, out double value) ? value : (double?)null;
        }
    }
}
