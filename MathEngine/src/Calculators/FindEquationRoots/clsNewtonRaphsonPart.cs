/*
 * Records each Newton-Raphson step as the start point a, the next estimate b and their absolute
 * Difference, collected in a List-based NewtonRaphsonOutput whose AddPart only appends.
 */
using System.Collections.Generic;

namespace MathEngine.Calculators.FindEquationRoots
{
    public class NewtonRaphsonOutput : List<NewtonRaphsonPart>
    {
        public NewtonRaphsonOutput()
        {

        }

        public void AddPart(NewtonRaphsonPart part)
        {
            this.Add(part);
        }
    }
    public class NewtonRaphsonPart
    {

        public double a { get; set; }
        public double b { get; set; }
        public double Difference { get; set; }
        public NewtonRaphsonPart(double a, double b)
        {
            this.a = a;
            this.b = b;
        }
    }
}
