/*
 * Computes floored modulo, whose result takes the divisor's sign, for Number and Qunit operands.
 * Plain values go through Nfmod(double, double); a Qunit dividend goes to Qunit.Modulus with its
 * unit's Scale and Shift, and a Qunit divisor is passed as its SystemValue.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
	[Serializable]
	public class NFMod : Function,
		INumberBinaryFunction,
		IQunitBinaryFunction
	{
		public NFMod()
			: base(6, ParamAmount._2, ReturnType.Number, FunctionName._ULTIMATEFMOD)
		{ }

		// ******** Number Methods ******** //
		#region INumberBinaryFunction
		public Number Process(Number a, Number b) => Proc(a, b);

		public Number Process(Number a, Percent b) => (Number) Nfmod(a, b);

		public Qunit Process(Number a, Qunit b) => Proc(a, b);
		#endregion


		// ******** Qunit Methods ******** //
		#region IQunitBinaryFunction
		public Qunit Process(Qunit a, Number b) => Proc(a, b);

		/// <summary>
		/// Unlike the other Qunit paths, this one applies Nfmod to the raw Value rather than
		/// calling Qunit.Modulus.
		/// </summary>
		public Qunit Process(Qunit a, Percent b) => new Qunit(Nfmod(a.Value, b), a.Unit);

		public Qunit Process(Qunit a, Qunit b) => Proc(a, b);
		#endregion


		//--------------------------------------
		
		public static new Number Proc(Number a, Number b)
		{
			return (Number) Nfmod(a, b);
		}

		public static new Qunit Proc(Number a, Qunit b)
		{
			return new Qunit(Nfmod(a, b.Value), b.Unit);
		}

		public static new Qunit Proc(Qunit a, Qunit b)
		{
			return Nfmod(a, b);
		}

		public static new Qunit Proc(Qunit a, Number b)
		{
			return new Qunit(Nfmod(a.Value, b), a.Unit);
		}

		public static new double Proc(double a, double b)
		{
			return Nfmod(a, b);
		}

		public static new Qunit Proc(double a, Qunit b)
		{
			return new Qunit(Nfmod(a, b.Value), b.Unit);
		}

		public static new Qunit Proc(Qunit a, double b)
		{
			return new Qunit(Nfmod(a.Value, b), a.Unit);
		}

		public static double Nfmod(double a, double b)
		{
			// (7, -3) gives 7 - (-3 * -3) = -2 and (-7, 3) gives 2; b = 0 gives NaN because 0
			// times an infinite or NaN floor is NaN.
			return a - (b * Math.Floor(a / b));
		}

		public static Qunit Nfmod(Qunit a, double b)
		{
			return new Qunit(Qunit.Modulus(a.Value, a.Unit.Scale, a.Unit.Shift, b), a.Unit);
		}

		public static Qunit Nfmod(Qunit a, Qunit b)
		{
			return new Qunit(Qunit.Modulus(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue), a.Unit);
		}
	}
}
