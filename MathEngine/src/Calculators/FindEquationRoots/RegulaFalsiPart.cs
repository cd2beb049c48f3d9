/*
 * Records each regula falsi pass as an a, b pair with its step Difference, collected in an
 * ObservableCollection so that bound views are notified as AddPart appends.
 */
using System.Collections.ObjectModel;

namespace MathEngine.Calculators.FindEquationRoots
{
    public class RegulaFalsiOutput : ObservableCollection<RegulaFalsiPart>
    {
        public RegulaFalsiOutput()
        {

        }

        public void AddPart(RegulaFalsiPart part)
        {
            this.Add(part);
        }
    }
    public class RegulaFalsiPart
    {
        public double a { get; set; }
        public double b { get; set; }
        public double Difference { get; set; }

        public RegulaFalsiPart(double a, double b)
        {
            this.a = a;
            this.b = b;
        }
    }
}
