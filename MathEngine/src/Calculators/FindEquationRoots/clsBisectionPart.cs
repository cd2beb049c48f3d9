/*
 * Records each bisection pass as the bracket L, H, its midpoint m and the step Difference, all
 * starting at 0.0, collected in an ObservableCollection that raises CollectionChanged on each
 * AddPart.
 */
using System.Collections.ObjectModel;

namespace MathEngine.Calculators.FindEquationRoots
{
    public class BisectionOutput : ObservableCollection<BisectionPart>
    {
        public BisectionOutput()
        {

        }

        public void AddPart(BisectionPart part)
        {
            this.Add(part);
        }
    }
    public class BisectionPart
    {
        public double L { get; set; } = 0.0;
        public double H { get; set; } = 0.0;
        public double m { get; set; } = 0.0;
        public double Difference { get; set; } = 0.0;

        public BisectionPart(double l, double h)
        {
            L = l;
            H = h;
        }
    };
 

}
