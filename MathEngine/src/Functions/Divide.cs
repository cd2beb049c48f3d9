using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// The divide function container.
    /// </summary>
    [Serializable]
    public partial class Divide : Function,
            INumberBinaryFunction,
            IPercentBinaryFunction2,
            IQunitBinaryFunction,
            IVector2DBinaryFunction,
            IVector3DBinaryFunction,
            IVectorScaling,
            IUnitBinaryFunction,
            IUnitSpecialBinaryFunction,
            IPhysicalQuantityBinaryFunction
    {
        /// <summary>
        /// Precedence 6, unlike the default of 1 used by most functions here.
        /// </summary>
        public Divide() : base(6, ParamAmount.DYADIC, ReturnType.OPERATION_TYPE, FunctionName.SPECIALTY)
        { }

        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public Number Process(Number a, Number b)
        {
            return Proc(a, b);
        }

        public Number Process(Number a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Number a, Qunit b)
        {
            return Proc(a, b);
        }

        public Number Process(Percent a, Number b)
        {
            return Proc(a, b);
        }

        public Percent Process(Percent a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Number b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Percent b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Qunit b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Vector2D with Percent version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public Vector2D Process(Vector2D a, Percent b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Vector3D with Percent version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public Vector3D Process(Vector3D a, Percent b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Vector2D version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public Vector2D Process(Vector2D a, Vector2D b)
        {
            return Proc(a, b);
        }

        /// <summary>
        /// Vector3D version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public Vector3D Process(Vector3D a, Vector3D b)
        {
            return Proc(a, b);
        }

        public Vector2D Process(Number a, Vector2D b)
        {
            return Proc(a, b);
        }

        public Vector3D Process(Number a, Vector3D b)
        {
            return Proc(a, b);
        }

        public Vector2D Process(Vector2D a, Number b)
        {
            return Proc(a, b);
        }

        public Vector3D Process(Vector3D a, Number b)
        {
            return Proc(a, b);
        }

        public Unit Process(Unit a, Unit b)
        {
            // Unit-by-unit division yields a derived unit, with no magnitude.
            return Unit.Divide(a, b);
        }

        public Qunit Process(Number a, Unit b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Unit a, Number b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Unit b)
        {
            return Proc(a, b);
        }

        public PhysicalQuantity Process(PhysicalQuantity a, PhysicalQuantity b)
        {
            return Proc(a, b);
        }


        /// <summary>
        /// Number version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Number Proc(Number a, Number b)
        {
            return a / b;
        }

        public static Number Proc(Number a, Percent b)
        {
            return a / b;
        }

        /// <summary>
        /// Number with Vector2D version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector2D Proc(Number a, Vector2D b)
        {
            // Dividing by a vector is not defined, so this throws rather than returning a value.
            throw new InvalidMathException("Cannot divide a number by a vector.");
        }

        /// <summary>
        /// Number with Vector3D version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector3D Proc(Number a, Vector3D b)
        {
            throw new InvalidMathException("Cannot divide a number by a vector.");
        }

        /// <summary>
        /// Percent with Number version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Number Proc(Percent a, Number b)
        {
            return a / b;
        }

        /// <summary>
        /// Percent and Percent version.
        /// </summary>
        /// <param name="a">a by b.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Percent Proc(Percent a, Percent b)
        {
            return a / b;
        }

        /// <summary>
        /// Number with Qunit version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Qunit Proc(Number a, Qunit b)
        {
            return a / b;
        }

        /// <summary>
        /// Qunit with Number version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Qunit Proc(Qunit a, Number b)
        {
            return a / b;
        }

        /// <summary>
        /// Qunit with Percent version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Qunit Proc(Qunit a, Percent b)
        {
            return a / b;
        }

        /// <summary>
        /// Qunit version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Qunit Proc(Qunit a, Qunit b)
        {
            return a / b;
        }

        public static Qunit Proc(Qunit a, Unit b)
        {
            return a / b;
        }

        public static Qunit Proc(Number a, Unit b)
        {
            // 5 / s is 5 of the inverted unit.
            return new Qunit(a, Unit.Invert(b));
        }

        public static Qunit Proc(Unit a, Number b)
        {
            // m / 2 is one half of the unit.
            return new Qunit(1.0 / (double)b, a);
        }


        public static PhysicalQuantity Proc(PhysicalQuantity a, PhysicalQuantity b)
        {
            // The result comes from comparing the two quantity fingerprints under the divide
            // operation, not from dividing magnitudes here.
            return QuantityTool.FingerprintAnalysis(a.Fingerprint, b.Fingerprint, TheOP.DIVIDE);
        }

        /// <summary>
        /// Vector2D with Number version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector2D Proc(Vector2D a, Number b)
        {
            return a / b;
        }


        /// <summary>
        /// Vector3D with Number version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector3D Proc(Vector3D a, Number b)
        {
            // The Number divisor is converted to double first, unlike the Vector2D overload, which
            // divides by the Number directly.
            return a / (double)b;
        }

        /// <summary>
        /// Vector2D with Percent version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector2D Proc(Vector2D a, Percent b)
        {
            return a / b;
        }

        /// <summary>
        /// Vector2D version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector2D Proc(Vector2D a, Vector2D b)
        {
            // Vector-by-vector division is not defined, so this throws.
            throw new InvalidMathException("Cannot divide a vector by a vector.");
        }

        /// <summary>
        /// Vector3D with Percent version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector3D Proc(Vector3D a, Percent b)
        {
            return a / b;
        }

        /// <summary>
        /// Vector3D version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector3D Proc(Vector3D a, Vector3D b)
        {
            throw new InvalidMathException("Cannot divide a vector by a vector.");
        }

        /// <summary>
        /// Double version.
        /// </summary>
        /// <param name="a">Dividend.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Quotient.</returns>
        public static double Proc(double a, double b)
        {
            return a / b;
        }


        /// <summary>
        /// Double with Percent version.
        /// </summary>
        /// <param name="a">a by b.</param>
        /// <param name="b">0 to 1 = 0-100%</param>
        public static double Proc(double a, Percent b)
        {
            // Converting a to Number first makes the Number-by-Percent operator handle the percent
            // scaling.
            return (double)((Number)a / b);
        }

        /// <summary>
        /// Double with Qunit version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Qunit Proc(double a, Qunit b)
        {
            return a / b;
        }

        /// <summary>
        /// Percent with double version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static double Proc(Percent a, double b)
        {
            return a / b;
        }

        /// <summary>
        /// Qunit with double version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Qunit Proc(Qunit a, double b)
        {
            return a / b;
        }

        /// <summary>
        /// Vector2D with double version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector2D Proc(Vector2D a, double b)
        {
            return a / b;
        }

        /// <summary>
        /// Vector3D with double version.
        /// </summary>
        /// <param name="a">Divided by.</param>
        /// <param name="b">Divisor.</param>
        /// <returns>Result of the operation.</returns>
        public static Vector3D Proc(Vector3D a, double b)
        {
            return a / b;
        }
    }
}
