/*
 * Holds one Muller iteration per MullerPart (the oldest point of the triple with its C, f value, G
 * and H terms, plus the new estimate and step size) and collects them in a List-based
 * MullerOutput.
 */
using System.Collections.Generic;

namespace MathEngine.Calculators.FindEquationRoots
{
    public class MullerOutput : List<MullerPart>
    {
        public MullerOutput()
        {

        }

        public void AddPart(MullerPart part)
        {
            this.Add(part);
        }
    }
    public class MullerPart
    {
        public double X { get; set; }
        public double C { get; set; }
        public double Fx { get; set; }
        public double G { get; set; }
        public double H { get; set; }
        public double Result { get; set; }
        public double Difference { get; set; }

        public MullerPart(double x, double c, double d, double fx, double g, double h)
        {
            X = x;
            C = c;
            Fx = fx;
            G = g;
            H = h;
        }


    };


}
