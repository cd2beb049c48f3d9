/*
 * Parses the typed number on button click and shows its 0th through 10th roots, one per line;
 * editing the input clears them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RootsCalculator;
/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    public MainWindow()
    {
        InitializeComponent();
        InputBox.Focus();
    }

    private void GetRootsButton_Click(object sender, RoutedEventArgs e)
    {
        if (InputBox.Text != "")
        {
            if (double.TryParse(InputBox.Text, out double tempInput))
            {
                txtblock_roots.Text = GetNthRootsAsString(tempInput, 10);
            }
        }
    }

    public static string GetNthRootsAsString(double radicand, int max)
    {
        string rootString = "";
        // The bound is inclusive, so max 10 yields 11 lines, starting with the 0th root.
        for(int i = 0; i <= max; i++)
        {
            rootString += i.ToString() + "Root: " + GetRoot(radicand, i).ToString() + '\n';
        }

        return rootString;
    }

    private void InputBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        txtblock_roots.Text = "";
    }

    public static double GetRoot(double radicand, int nth)
    {
        // The root is radicand to the power 1/nth, so 9 with nth 2 gives 3. With nth 0 the
        // exponent is infinity, and a negative radicand gives NaN for any nth above 1.
        double exp = 1d / nth;
        return Math.Pow(radicand, exp);
    }
}
