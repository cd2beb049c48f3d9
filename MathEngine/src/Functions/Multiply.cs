/*
 * Multiplies pairs of engine values and, beyond plain arithmetic, builds unit quantities from a
 * number and a unit, combines two units, and combines physical quantities by their fingerprints.
 * Each instance Process overload forwards to a static Proc of the same parameter types, except the
 * Unit-by-Unit case, which calls Unit.Multiply directly. Vector-by-vector products are rejected
 * with InvalidMathException, while vectors scale by a Number, a double or a Percent. The
 * double-based Proc overloads have no Process counterpart.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;
using MathEngine.CustomExceptions;
namespace MathEngine.Functions
{
    [Serializable]
    public class Multiply : Function, INumberBinaryFunction, IPercentBinaryFunction2, IQunitBinaryFunction,
        IVector2DBinaryFunction, IVector3DBinaryFunction, IVectorScaling, IUnitBinaryFunction,
        IUnitSpecialBinaryFunction, IPhysicalQuantityBinaryFunction
    {
        /// <summary>
        /// Passes 6, the value Of also uses, in the slot Add, Subtract and Off fill with 7;
        /// ReturnType.Unknown is passed, and the result type varies by overload, for example Number
        /// times Unit yields a Qunit.
        /// </summary>
        public Multiply() : base(6, ParamAmount.Two, ReturnType.Unknown, FunctionName.None)
        {

        }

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
        public Vector2D Process(Vector2D a, Percent b)
        {
            return Proc(a, b);
        }

        public Vector2D Process(Vector2D a, Vector2D b)
        {
            return Proc(a, b);
        }

        public Vector3D Process(Vector3D a, Percent b)
        {
            return Proc(a, b);
        }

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

        /// <summary>
        /// Unit times Unit has no Proc counterpart; the combination is left entirely to
        /// Unit.Multiply.
        /// </summary>
        public Unit Process(Unit a, Unit b)
        {
            return Unit.Multiply(a, b);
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

        public static Number Proc(Number a, Number b)
        {
            return a * b;
        }

        public static Number Proc(Number a, Percent b)
        {
            return a * b;
        }

        public static Vector2D Proc(Number a, Vector2D b)
        {
            return a * b;
        }

        /// <summary>
        /// Percent scaling exists only with the vector on the left; no Percent-times-vector
        /// overload is defined.
        /// </summary>
        public static Vector2D Proc(Vector2D a, Percent b)
        {
            return a * b;
        }

        /// <summary>
        /// Both vector-by-vector overloads throw instead of returning, so a caller of
        /// Process(Vector2D, Vector2D) or Process(Vector3D, Vector3D) always gets
        /// InvalidMathException.
        /// </summary>
        public static Vector2D Proc(Vector2D a, Vector2D b)
        {
            throw new InvalidMathException("Cannot multiply a vector by a vector. You can get the dot product.");
        }

        public static Vector2D Proc(Vector2D a, Number b)
        {
            return a * b;
        }

        /// <summary>
        /// The 3D overloads convert the Number to double before multiplying, while the 2D ones
        /// multiply by the Number itself.
        /// </summary>
        public static Vector3D Proc(Number a, Vector3D b)
        {
            return (double)a * b;
        }

        public static Vector3D Proc(Vector3D a, Number b)
        {
            return a * (double)b;
        }

        public static Vector3D Proc(Vector3D a, Percent b)
        {
            return a * b;
        }

        public static Vector3D Proc(Vector3D a, Vector3D b)
        {
            throw new InvalidMathException("Cannot multiply a vector by a vector. You can get the dot product.");
        }

        public static Number Proc(Percent a, Number b)
        {
            return a * b;
        }

        public static Percent Proc(Percent a, Percent b)
        {
            return a * b;
        }

        public static Qunit Proc(Number a, Qunit b)
        {
            return a * b;
        }

        public static Qunit Proc(Qunit a, Number b)
        {
            return a * b;
        }

        public static Qunit Proc(Qunit a, Percent b)
        {
            return a * b;
        }

        public static Qunit Proc(Qunit a, Qunit b)
        {
            return a * b;
        }

        public static Qunit Proc(Qunit a, Unit b)
        {
            return a * b;
        }

        /// <summary>
        /// The number and unit become a Qunit directly, with no arithmetic; the reversed overload
        /// below swaps its arguments so the Number is always the first constructor argument.
        /// </summary>
        public static Qunit Proc(Number a, Unit b)
        {
            return new Qunit(a, b);
        }

        public static Qunit Proc(Unit a, Number b)
        {
            return new Qunit(b, a);
        }

        public static PhysicalQuantity Proc(PhysicalQuantity a, PhysicalQuantity b)
        {
            // Only the fingerprints of the two quantities reach the analysis, with TheOP.Multiply
            // selecting the operation; the resulting quantity comes from QuantityTool.
            return QuantityTool.FingerprintAnalysis(a.Fingerprint, b.Fingerprint, TheOP.Multiply);
        }

        public static double Proc(double a, double b)
        {
            return a * b;
        }

        public static double Proc(double a, Percent b)
        {
            // The double becomes a Number for the Number-times-Percent operator, and the product
            // is converted back to double.
            return (double)((Number)a * b);
        }

        public static Qunit Proc(double a, Qunit b)
        {
            return a * b;
        }

        public static Vector2D Proc(double a, Vector2D b)
        {
            return a * b;
        }

        public static Vector3D Proc(double a, Vector3D b)
        {
            return a * b;
        }

        public static double Proc(Percent a, double b)
        {
            return a * b;
        }

        public static Qunit Proc(Qunit a, double b)
        {
            return a * b;
        }
    }
}
