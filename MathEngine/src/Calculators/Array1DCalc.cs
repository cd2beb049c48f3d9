
/*
 * Computes the sum, mean and median of a double array; the mean divides Sum by the element count.
 */
namespace MathEngine.Calculators {
    public class Array1DCalc {


        public static double AverageMean(double[] x) {
            return Sum(x) / x.Length;
        }

        public static double AverageMedian(double[] x) {
            // No sorting is done; for length 4, middle is 2 and x[1] and x[2] are averaged.
            int middle = x.Length / 2;
            double rtnd;
            if ((x.Length % 2) == 0)
                rtnd = (x[middle] + x[middle - 1]) / 2;
            else
                rtnd = x[middle];
            return rtnd;
        }

        public static double Sum(double[] x) {
            double rtnd = 0;
            foreach (var d in x) rtnd += d;
            return rtnd;
        }

    }
}
