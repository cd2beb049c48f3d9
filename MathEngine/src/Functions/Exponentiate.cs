/*
 * Evaluates the power operator for Number, Percent, Qunit, Unit and PhysicalQuantity operands.
 * Interface Process overloads forward to static Proc overloads, which use the data types' ^
 * operators, Math.Pow, Unit.Exponentiate or UnitFingerprint.Exponentiate. Pairings with a
 * unit-bearing exponent, and the vector overloads, throw instead of computing.
 */
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
	[Serializable]
	public class Exponentiate : Function,
		INumberBinaryFunction,
		IPercentBinaryFunction2,
		IQunitBinaryFunction,
		IUnitSpecialBinaryFunction,
		IPhysicalQuantityExpFunction
	{
		public Exponentiate()
			: base(3, ParamAmount._2, ReturnType.Qunit, FunctionName._EXP)
		{ }

		// ******** Number Methods ******** //
		#region INumberBinaryFunction
		public Number Process(Number a, Number b) => Proc(a, b);
		public Number Process(Number a, Percent b) => Proc(a, b);
		public Qunit Process(Number a, Qunit b)
		{
			throw new InvalidMathException("Number ^ Qunit is invalid.");
		}
		#endregion


		// ******** Percentage Methods ******** //
		#region IPercentBinaryFunction2
		public Number Process(Percent a, Number b) => Proc(a, b);
		public Percent Process(Percent a, Percent b) => Proc(a, b);
		#endregion


		// ******** Qunit Methods ******** //
		#region IQunitBinaryFunction
		public Qunit Process(Qunit a, Number b) => Proc(a, b);

		public Qunit Process(Qunit a, Percent b) => Proc(a, b);

		public Qunit Process(Qunit a, Qunit b)
		{
			throw new InvalidMathException("Qunit ^ Qunit is invalid.");
		}
		#endregion

		
		#region IVector2DFunction
		/// <summary>
		/// These Vector2D and Vector3D overloads all throw InvalidMathException, so no vector power
		/// is computed here.
		/// </summary>
		public Vector2D Process(Vector2D a, Percent b)
		{
			throw new InvalidMathException("Vector2D ^ Percent is invalid.");
		}

		public Vector2D Process(Vector2D a, Vector2D b)
		{
			throw new InvalidMathException("Vector2D ^ Vector2D is invalid.");
		}
		#endregion

		#region IVector3DFunction
		public Vector3D Process(Vector3D a, Percent b)
		{
			throw new InvalidMathException("Vector3D ^ Percent is invalid.");
		}

		public Vector3D Process(Vector3D a, Vector3D b)
		{
			throw new InvalidMathException("Vector3D ^ Vector3D is invalid.");

		}
		#endregion


		#region IPhysicalQuantityExpFunction
		/// <summary>
		/// Calculates the exponent a ^ b.
		/// Returns the PhysicalQuantity result.
		/// </summary>
		public PhysicalQuantity Process(PhysicalQuantity a, Number b) => Proc(a, b);
		#endregion


		#region IUnitSpecialBinaryFunction
		public Unit Process(Unit u, Number exponent)
		{
			// The double-to-int cast truncates toward zero, so an exponent of 2.7 raises the unit
			// to the power 2, with no integer check here.
			return Unit.Exponentiate(u, (int) (double) (Number) exponent);
		}
		#endregion


		public static new Number Proc(Number a, Number b) => a ^ b;
		
		public static new Number Proc(Number a, Percent b) => a ^ b;

		public static new Number Proc(Percent a, Number b) => a ^ b;

		public static new Percent Proc(Percent a, Percent b) => a ^ b;


		public static new Qunit Proc(Qunit a, Number b) => a ^ (double) b;

		public static new Qunit Proc(Qunit a, Percent b) => a ^ b;


		public static Unit Proc(Unit u, int exponent)
		{
			return Unit.Exponentiate(u, exponent);
		}

		public static PhysicalQuantity Proc(PhysicalQuantity a, Number b)
		{
			// Fractional exponents are rejected before the int cast: 2.5 throws, while 3.0 passes
			// and becomes 3.
			if (Math.Floor(b) != b)
				throw new Exception("Qunit: Exponent must be an integer.");

			return UnitFingerprint.Exponentiate(a, (int)(double) (Number) b);
		}

		public static double Proc(double a, double b)
		{
			// Math.Pow gives NaN for a negative base with a non-integer exponent, e.g. (-8, 0.5).
			return Math.Pow(a, b);
		}

		public static double Proc(double a, Percent b)
		{
			// The double is wrapped as a Number so the Number ^ Percent operator applies, and the
			// result is converted back.
			return (double)((Number) a ^ b);
		}

		public static double Proc(Percent a, double b)
		{
			return a ^ b;
		}

		public static Qunit Proc(Qunit a, double b)
		{
			return a ^ b;
		}

		public Qunit Process(Number a, Unit b)
		{
			throw new Exception("Not a valid use of exponent operator.");
		}

		/// <summary>
		/// This explicit implementation answers calls made through IUnitSpecialBinaryFunction,
		/// while direct calls on the class reach the public overload that returns a bare Unit.
		/// </summary>
		Qunit IUnitSpecialBinaryFunction.Process(Unit a, Number b)
		{
			if (b / b != 1)
				throw new Exception("Not a valid exponent.");

			// The raised unit is wrapped in a Qunit of magnitude 1; the exponent is truncated to
			// int as in the public overload.
			return new Qunit(1, Proc(a, (int) (double) (Number) b));
		}

		public Qunit Process(Qunit a, Unit b)
		{
			throw new Exception("Not a valid use of exponent operator.");
		}
	}
}
