/*
 * Computes factorials of Number, Percent and Qunit values by truncating each to int and calling
 * GetFactorial; a Qunit result keeps its unit. GetFactorial fills a static table of 0! through 32!
 * on first use, answers from it below 33, throws above 170, and otherwise multiplies down
 * recursively through the Number overload of F. The other F overloads and F_iterative are
 * standalone recursive and looping versions over uint, int and double.
 */
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
	[Serializable]
	public class Factorial : Function,
		INumberUnaryFunction,
		IPercentUnaryFunction,
		IQunitUnaryFunction
	{
		/// <summary>
		/// Index x holds x!; stays null until GetFactorial first needs it.
		/// </summary>
		private static double[] FactorialCache;

		public Factorial()
			: base(2, ParamAmount._1, ReturnType.Number, FunctionName._ULTIMATEFMOD)
		{ }

		// ******** Number Methods ******** //
		#region INumberUnaryFunction
		public Number Process(Number a)
		{
			// The int cast truncates toward zero, so 4.9 is treated as 4 and gives 24.
			return GetFactorial((int) (double) (Number) a);
		}
		#endregion


		// ******** Qunit Methods ******** //
		#region IQunitUnaryFunction
		public Qunit Process(Qunit a)
		{
			return new Qunit(GetFactorial((int)(double) a.Value), a.Unit);
		}
		#endregion

		// ******** Percentage Methods ******** //
		#region IPercentUnaryFunction
		public Percent Process(Percent a)
		{
			return Proc(a);
		}
		#endregion

		//--------------------------------------

		public static double Proc(int x)
		{
			return GetFactorial(x);
		}

		public static new Number Proc(Number a)
		{
			return GetFactorial((int) (double) (Number) a);
		}

		public static new Qunit Proc(Qunit a)
		{
			return new Qunit(GetFactorial((int)(double) a.Value), a.Unit);
		}

		public static new Percent Proc(Percent a)
		{
			return (Percent) GetFactorial((int) (double) (Number) a);
		}

		public static void InitializeFactorialCache()
		{
			FactorialCache = BuildFactorialCache();
		}

		public static double[] BuildFactorialCache()
		{
			return new double[33] {
				1,
				1,
				2,
				6,
				24,
				120,
				720,
				5040,
				40320,
				362880,
				3628800,
				39916800,
				479001600,
				6227020800,
				87178291200,
				1307674368000,
				20922789888000,
				355687428096000,
				6402373705728000,
				121645100408832000,
				2432902008176640000,
				5.109094217170944E+19,
				1.1240007277776077E+21,
				2.585201673888498E+22,
				6.204484017332394E+23,
				1.5511210043330986E+25,
				4.0329146112660565E+26,
				1.0888869450418352E+28,
				3.0488834461171387E+29,
				8.841761993739702E+30,
				2.6525285981219107E+32,
				8.22283865417792E+33,
				2.63130836933694E+35
			};
		}

		public static double GetFactorial(int x)
		{
			if (FactorialCache == null)
				InitializeFactorialCache();

			// Arguments 33 through 170 fall through to the recursive computation below.
			if (x < 33)
				return FactorialCache[x];
			else if (x > 170) //After 170 goes to infinity.
				throw new IndexOutOfRangeException("Factorial: Operator does not work on numbers over 170.");

			// For x = 40 this is 40 * F(39), one Number multiplication per step down to F(1).
			return (Number) FactorialWithNoChecks((Number) (double) x);
		}

		/// <summary>
		/// ulong holds results up to 20!; 21! already exceeds its range.
		/// </summary>
		public static ulong F(uint n)
		{
			if (n == 0 || n == 1)
				return 1;
			else
				return n * F(n - 1);
		}

		public static int F(int n)
		{
			if (n == 0 || n == 1)
				return 1;
			else
				return n * F(n - 1);
		}

		public static double F(double n)
		{
			if (n == 0 || n == 1)
				return 1;
			else
				return n * F(n - 1);
		}

		public static Number F(Number n)
		{
			if (n == 0 || n == 1)
				return 1;
			else
				return n * F(n - 1);
		}

		public static int F_iterative(int n)
		{
			if (n < 0)
				throw new ArgumentOutOfRangeException(nameof(n), n, "Must be zero or a positive number.");

			int answer = 1;

			// n = 0 skips the loop and returns 1; an int holds results only up to 12!.
			for (int i = 1; i <= n; i++)
			{
				answer = answer * i;
			}

			return answer;
		}

		/// <summary>
		/// Actual Factorial function without any checks.
		/// </summary>
		private static Number FactorialWithNoChecks(Number n)
		{
			// n must be at least 1, since F stops only at 0 or 1 and F(n - 1) is called right
			// away.
			return n * F(n - 1);
		}
	}
}
