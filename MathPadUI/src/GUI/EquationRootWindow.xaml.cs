/*
 * Reads the interval ends, the function text and, for Newton-Raphson, the derivative text. It runs
 * the method picked in MethodBox on one shared FindEquationRootMethod instance. The returned step
 * list fills the grid, and the estimate held by its last step is shown as the root. An exception
 * from any method replaces the root text with its message.
 */
using System;
using System.Linq;
using System.Windows;
using MathEngine.Calculators.FindEquationRoots;

namespace MathPadUI.EquationRootCalculator
{
    /// <summary>
    /// Finds a root of f(x) with the chosen method of FindEquationRootMethod and lists every step.
    /// </summary>
    public partial class EquationRootWindow : Window
    {
        private readonly FindEquationRootMethod RootMethod = new FindEquationRootMethod();

        public EquationRootWindow()
        {
            InitializeComponent();
        }

        private void FindRoot_Click(object sender, RoutedEventArgs e)
        {
            // Both a and b must parse even for Newton-Raphson, which passes only a.
            if (!double.TryParse(ABox.Text, out double a) || !double.TryParse(BBox.Text, out double b))
            {
                MessageBox.Show("a and b must be numbers.");
                return;
            }
            try
            {
                // Indexes 0 to 2 pick bisection, regula falsi and Newton-Raphson; any other index
                // runs Muller, including -1 when nothing is selected.
                switch (MethodBox.SelectedIndex)
                {
                    case 0:
                        var bisection = RootMethod.Bisection(a, b, FunctionBox.Text);
                        // Each method returns a different step type, so the root is read from a
                        // different member of the last step.
                        ShowSteps(bisection, bisection.Last().m);
                        break;
                    case 1:
                        var regulaFalsi = RootMethod.RegulaFalsi(a, b, FunctionBox.Text);
                        ShowSteps(regulaFalsi, regulaFalsi.Last().a);
                        break;
                    case 2:
                        var newtonRaphson = RootMethod.NewtonRaphson(a, FunctionBox.Text, DerivativeBox.Text);
                        ShowSteps(newtonRaphson, newtonRaphson.Last().b);
                        break;
                    default:
                        var muller = RootMethod.Muller(a, b, FunctionBox.Text);
                        ShowSteps(muller, muller.Last().Result);
                        break;
                }
            }
            catch (Exception ex)
            {
                // This also catches Last() on an empty step list, whose message then stands in the
                // root text.
                RootText.Text = ex.Message;
            }
        }

        private void ShowSteps(System.Collections.IEnumerable steps, double root)
        {
            StepsGrid.ItemsSource = steps;
            RootText.Text = $"x ≈ {root}";
        }
    }
}
