/*
 * Delegates the Number, Percent, Qunit and double pairings below to the % operators of those
 * types, so sign, unit and type rules come from those operators. Process overloads only forward to
 * the matching static Proc.
 */
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
	[Serializable]
	public class Remainder : Function,
		INumberBinaryFunction,
		IPercentBinaryFunction2,
		IQunitBinaryFunction
	{
		/// <summary>
		/// With no access modifier this constructor is private, so only code inside Remainder can
		/// create an instance.
		/// </summary>
		Remainder()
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
		public Number Process(Percent a, Number b) => Proc(a, b);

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
			return a % b;
		}

		public static new Number Proc(Number a, Percent b)
		{
			return a % b;
		}

		public static new Qunit Proc(Number a, Qunit b)
		{
			return a % b;
		}

		public static new Number Proc(Percent a, Number b)
		{
			return a % b;
		}

		public static new Percent Proc(Percent a, Percent b)
		{
			return a % b;
		}

		public static new Qunit Proc(Qunit a, Number b)
		{
			return a % b;
		}

		public static new Qunit Proc(Qunit a, Percent b)
		{
			return a % b;
		}

		public static new Qunit Proc(Qunit a, Qunit b)
		{
			return a % b;
		}


		public static new double Proc(double a, double b)
		{
			// C# % on doubles keeps the dividend's sign: (-7, 3) gives -1, (7, -3) gives 1, and a
			// zero divisor gives NaN.
			return a % b;
		}

		public static new double Proc(double a, Percent b)
		{
			// The double is wrapped as a Number so the Number % Percent operator applies, then
			// converted back to double.
			return (double)((Number)a % b);
		}

		public static new Qunit Proc(double a, Qunit b)
		{
			return a % b;
		}

		public static new Number Proc(Percent a, double b)
		{
			// The result of Percent % double is cast to Number for the declared return type.
			return (Number)(a % b);
		}

		public static new Qunit Proc(Qunit a, double b)
		{
			return a % b;
		}
	}
}
