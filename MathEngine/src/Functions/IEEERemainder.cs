/*
 * Computes the IEEE 754 remainder, a - b * Q with Q the nearest integer to a / b and ties going to
 * the even one, through Math.IEEERemainder for Number, Percent and Qunit operands. Process
 * overloads forward to static Proc overloads, which cast to the needed type; when a Qunit takes
 * part, the result carries that Qunit's unit, the dividend's when both are Qunits.
 */
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
	[Serializable]
	public class IEEERemainder : Function,
		INumberBinaryFunction,
		IPercentBinaryFunction2,
		IQunitBinaryFunction
	{
		public IEEERemainder()
			: base(6, ParamAmount._2, ReturnType.Number, FunctionName._ULTIMATEFMOD)
		{ }

		// ******** Number Methods ******** //
		#region INumberBinaryFunction
		public Number Process(Number a, Number b) => Proc(a, b);

		public Number Process(Number a, Percent b) => Proc(a, b);

		public Qunit Process(Number a, Qunit b) => Proc(a, b);
		#endregion


		// ******** Percentage Methods ******** //
		#region IPercentBinaryFunction2
		public Number Process(Percent a, Number b) => (Number) Proc(a, b);

		public Percent Process(Percent a, Percent b) => Proc(a, b);
		#endregion


		// ******** Qunit Methods ******** //
		#region IQunitBinaryFunction
		public Qunit Process(Qunit a, Number b) => Proc(a, b);

		public Qunit Process(Qunit a, Percent b) => Proc(a, b);

		public Qunit Process(Qunit a, Qunit b) => Proc(a, b);

		#endregion


		//--------------------------------------

		public static new Number Proc(Number a, Number b)
		{
			// Unlike %, the quotient is rounded: (7, 4) gives 7 - 4 * 2 = -1 where 7 % 4 gives 3,
			// (6, 4) rounds 1.5 to 2 and gives -2, and a zero divisor gives NaN.
			return (Number) Math.IEEERemainder(a, b);
		}

		public static new Number Proc(Number a, Percent b)
		{
			return (Number) Math.IEEERemainder(a, b);
		}

		public static new Qunit Proc(Number a, Qunit b)
		{
			return new Qunit(Remainder(a, b.Value), b.Unit);
		}

		public static new Percent Proc(Percent a, Number b)
		{
			return (Percent) Math.IEEERemainder(a, b);
		}

		public static new Percent Proc(Percent a, Percent b)
		{
			return (Percent) Math.IEEERemainder(a, b);
		}

		public static new Qunit Proc(Qunit a, Number b)
		{
			return new Qunit(Remainder(a.Value, b), a.Unit);
		}

		public static new Qunit Proc(Qunit a, Percent b)
		{
			return new Qunit(Remainder(a.Value, b), a.Unit);
		}

		public static new Qunit Proc(Qunit a, Qunit b)
		{
			return Remainder(a, b);
		}

		public static new double Proc(double a, double b)
		{
			return Math.IEEERemainder(a, b);
		}

		public static new double Proc(double a, Percent b)
		{
			return Math.IEEERemainder(a, b);
		}

		public static new Qunit Proc(double a, Qunit b)
		{
			return new Qunit(Remainder(a, b.Value), b.Unit);
		}

		public static new Percent Proc(Percent a, double b)
		{
			return (Percent) Math.IEEERemainder(a, b);
		}

		public static new Qunit Proc(Qunit a, double b)
		{
			return new Qunit(Remainder(a.Value, b), a.Unit);
		}

		public static double Remainder(double a, double b)
		{
			return Math.IEEERemainder(a, b);
		}

		public static Qunit Remainder(Qunit a, Qunit b)
		{
			// Works on the stored Values as they are and labels the result with a's unit; b
			// contributes only its Value.
			return new Qunit(Math.IEEERemainder(a.Value, b.Value), a.Unit);
		}
	}
}
