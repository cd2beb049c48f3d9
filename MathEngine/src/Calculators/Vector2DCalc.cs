/*
 * Performs 2D vector arithmetic on separate x and y components, returning a new two-element array
 * [x, y] for vector results and a double for dot product and length. Magnitude reuses DotProduct
 * of a vector with itself.
 */
namespace MathEngine.Calculators
{
    class Vector2DCalc
    {
        public static double[] Add(double x1, double y1, double x2, double y2)
        {
            return new double[] { x1 + x2, y1 + y2 };
        }

        public static double[] Subtract(double x1, double y1, double x2, double y2)
        {
            return new double[] { x1 - x2, y1 - y2 };
        }

        public static double[] Multiply(double x, double y, double scalar)
        {
            return new double[] { x * scalar, y * scalar };
        }

        public static double[] Divide(double x, double y, double scalar)
        {
            // Dividing by zero follows double arithmetic and gives infinities or NaN instead of
            // throwing.
            return new double[] { x / scalar, y / scalar };
        }

        public static double DotProduct(double x1, double y1, double x2, double y2)
        {
            return x1 * x2 + y1 * y2;
        }

        public static double Magnitude(double x, double y)
        {
            return System.Math.Sqrt(Vector2DCalc.DotProduct(x, y, x, y)); //sqrt(x*x + y*y)
        }
        public static string MagnitudeAsString(double x, double y)
        {
            //√34
            return $"√{Vector2DCalc.DotProduct(x, y, x, y)}";
        }
    }
}
