
namespace MathEngine.Calculators {
    public class PercentCalc {
        // Procentage
        public static double Proc(double? a, double? b, double? c) {
            // Exactly one argument should be null; the null one selects the unknown, and a null
            // among the other two throws on the cast.
            if (a == null) return WhatIsXPercentOfY((double)b,(double)c);
            else if(b == null) return XIsWhatPercentOfY((double)a, (double)c);
            else return XIsYPercentOfWhat((double)a, (double)b);
        }

		/// <summary>
		/// √? is X% of Y.
		/// </summary> 
		public static double WhatIsXPercentOfY(double x, double y) {
            // x is taken as a fraction, so 20% of 50 is 0.2 * 50 = 10.
            return x * y;
        }
        /// <summary>
        /// X is √?% of Y.
        /// </summary> 
        public static double XIsWhatPercentOfY(double x, double y) {
            // Result is a fraction, not a percent: 10 of 50 gives 0.2.
            return x / y;
        }
        /// <summary>
        /// X is Y% of √?.
        /// </summary> 
        public static double XIsYPercentOfWhat(double x, double y) {
            return x / y;
        }
    }
}
