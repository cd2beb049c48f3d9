/*
 * Runs four iterative root finders (bisection, regula falsi, Newton-Raphson and Muller) on a
 * function given as expression text, and returns each iteration as a row in an output collection.
 * Every method first stores the expression in the static Fofx, and Newton-Raphson also stores the
 * derivative; f and f_Derivative read those fields and evaluate them through the CalcX instance at
 * a given x. Because the fields are static, all instances share them, and each call replaces the
 * expression the previous call set. Loops end once a step falls below Tolerance (0.005), at the
 * iteration limit, or, for Muller, at the end of its arrays.
 */
using System;

namespace MathEngine.Calculators.FindEquationRoots
{
    public class FindEquationRootMethod
    {

        private const int DefaultMax = 100;
        CalcX MyCalculator = new CalcX();
        static string Fofx;
        static string FofxDerivative;
        private static double Tolerance = 0.005;

 
    /// <summary>
    /// Halves [L, H] each pass, recording L, H and midpoint m, then moves the endpoint whose f
    /// value has the same sign as f(m). With f(x)=x²−2, L=0, H=2: m=1, f(0) and f(1) are negative,
    /// so L becomes 1; next m=1.5, with f(1.5)=0.25 and f(2)=2 positive, so H becomes 1.5.
    /// </summary>
    public BisectionOutput Bisection(double L, double H, string fofx, int max = DefaultMax)
        {
            Fofx = fofx;
            BisectionOutput outputList = new BisectionOutput();
            // counter is tested with != after being incremented from 1, so a max of 0 or less
            // never ends the loop; only Tolerance does.
            int counter = 0;
            BisectionPart part;
            double oldm = 0;
            do
            {
                counter++;
                part = new BisectionPart(L, H);


                var m = (L + H) / 2;
                part.m = m;


                // The first pass has no previous midpoint, so Difference is set to 1, which is
                // above Tolerance and keeps the loop from stopping after one pass.
                if (counter > 1)
                    part.Difference = Math.Abs(m - oldm);
                else part.Difference = 1;

                oldm = m;



                outputList.AddPart(part);



                // If none of the four sign cases holds, for example when f(m) is exactly 0, the
                // loop breaks and the last recorded midpoint is the result.
                if (f(L) < 0 && f(m) < 0)
                {
                    L = m;
                }
                else
                if (f(L) > 0 && f(m) > 0)
                {
                    L = m;
                }
                else
                if (f(H) > 0 && f(m) > 0)
                {
                    H = m;
                }
                else
                if (f(H) < 0 && f(m) < 0)
                {
                    H = m;

                }
                else
                    break;


            } while (part.Difference >= Tolerance && counter != max);


            return outputList;
        }
        /// <summary>
        /// Takes the x-intercept of the chord through (a, f(a)) and (b, f(b)) and moves only a to
        /// it, leaving b fixed. With f(x)=x²−2, a=0, b=2: xr=(0·2−2·(−2))/(2+2)=1, then
        /// xr=(1·2−2·(−1))/(2+1)≈1.333.
        /// </summary>
        public RegulaFalsiOutput RegulaFalsi(double a, double b, string fofx, int max = DefaultMax)
        {
            Fofx = fofx;
            RegulaFalsiOutput outputList = new RegulaFalsiOutput();
            int counter = 0;
            RegulaFalsiPart part;

            double xrNew = 0;
            do
            {
                counter++;
                part = new RegulaFalsiPart(a, b);


                // When f(a) equals f(b) the denominator is 0 and double division gives infinity or
                // NaN instead of throwing; a NaN Difference fails the >= test and ends the loop.
                xrNew = (a * f(b) - b * f(a)) / (f(b) - f(a));

                part.Difference = Math.Abs(xrNew - a);

                a = xrNew;


                outputList.AddPart(part);


            } while (part.Difference >= Tolerance && counter != max);


            return outputList;
        }

        /// <summary>
        /// Steps a to a − f(a)/f′(a); with f(x)=x²−2, f′(x)=2x and a=1, the result is 1.5 and
        /// Difference is 0.5. The derivative must be passed as its own expression string, because
        /// nothing here differentiates.
        /// </summary>
        public NewtonRaphsonOutput NewtonRaphson(double a, string fofx, string fofxderivative, int max = DefaultMax)
        {
            Fofx = fofx;
            FofxDerivative = fofxderivative;
            NewtonRaphsonOutput outputList = new NewtonRaphsonOutput();
            NewtonRaphsonPart part;
            int counter = 0;
            do
            {
                counter++;


                var result = a - f(a) / f_Derivative(a);

                part = new NewtonRaphsonPart(a, result);

                part.Difference = Math.Abs(a - result);

                outputList.AddPart(part);




                a = result;

            } while (part.Difference >= Tolerance && counter != max);


            return outputList;
        }

        /// <summary>
        /// Fits a parabola through three points (x0, their midpoint and x1) and steps to its nearer
        /// root, adding one point per pass. D holds point spacings, Eeq function values, G first
        /// divided differences, H the second divided difference and C the slope term at the newest
        /// point. For x0=0 and x1=2 the start points are 0, 1 and 2.
        /// </summary>
        public MullerOutput Muller(double x0, double x1, string fofx, int max = DefaultMax)
        {
            Fofx = fofx;
            MullerOutput outputList = new MullerOutput();

            double[] variableX = new double[99];
            double[] variableC = new double[99];
            double[] variableD = new double[99];
            double[] variableEeq = new double[99];
            double[] variableG = new double[99];
            double[] variableH = new double[99];
            variableX[0] = x0;
            variableX[1] = (x0 + x1) / 2;
            variableX[2] = x1;
            variableEeq[0] = f(variableX[0]);
            variableEeq[1] = f(variableX[1]);
            variableEeq[2] = f(variableX[2]);
            variableD[0] = variableX[1] - variableX[0];
            variableD[1] = variableX[2] - variableX[1];
            variableG[0] = (variableEeq[1] - variableEeq[0]) / variableD[0];
            variableG[1] = (variableEeq[2] - variableEeq[1]) / variableD[1];


            //Start loop
            int i = 0;
            do
            {
                variableH[i] = (variableG[i + 1] - variableG[i]) / (variableD[i + 1] + variableD[i]);
                variableC[i] = variableG[i + 1] + variableD[i + 1] * variableH[i];


                // Taking the square-root sign that matches C makes the denominator largest in
                // magnitude and so the step smallest; a negative discriminant makes Math.Sqrt
                // return NaN.
                if (variableC[i] > 0)
                    variableD[i + 2] = (-2 * variableEeq[i + 2]) / (variableC[i] + Math.Sqrt(Math.Pow(variableC[i], 2) - (4 * variableEeq[i + 2] * variableH[i])));
                else
                    variableD[i + 2] = (-2 * variableEeq[i + 2]) / (variableC[i] - Math.Sqrt(Math.Pow(variableC[i], 2) - (4 * variableEeq[i + 2] * variableH[i])));
                variableX[i + 3] = variableX[i + 2] + variableD[i + 2];

                variableEeq[i + 3] = f(variableX[i + 3]);


                variableG[i + 2] = (variableEeq[i + 3] - variableEeq[i + 2]) / variableD[i + 2];





                // The part records the oldest point of the current triple (index i), while Result
                // holds the new estimate X[i+3].
                var part = new MullerPart(variableX[i], variableC[i], variableD[i], variableEeq[i], variableG[i], variableH[i]);



                part.Result = variableX[i + 3];
                part.Difference = Math.Abs(variableD[i + 2]);


                outputList.AddPart(part);


                // The arrays have 99 slots and each pass writes index i+3, so the bound check
                // stops at i=95, giving at most 96 parts even with the default max of 100.
                if (part.Difference < Tolerance || i == max || i + 4 >= variableX.Length)
                    break;
                i++;
            } while (true);


            return outputList;
        }

        /// <summary>
        /// double.Parse uses the current culture and throws FormatException if the evaluator's
        /// result text is not a number.
        /// </summary>
        public double f(double x) => double.Parse(MyCalculator.Evaluate(Fofx, x).ToString());
        public double f_Derivative(double x) => double.Parse(MyCalculator.Evaluate(FofxDerivative, x).ToString());
    }

}
