/*
 * Numeric functions for the engine: absolute value, exponential, Fibonacci, gamma, greatest common
 * divisor, decimal exponent and primality. Each class derives from Function and passes a
 * ParamAmount to its base constructor. The instance Process methods are thin wrappers that forward
 * to static Proc or Fib overloads for double and Number, and where offered for Qunit or Percent.
 * No class declares a field, so the static methods can be called without an instance. Gamma.Proc
 * and LogGamma call each other, with the split between them at 12.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
	/// <summary>
	/// Takes the magnitude of the value and keeps any attached data: a Qunit keeps its Unit, and a
	/// Percent is rebuilt from the absolute PercentNumber.
	/// </summary>
	[Serializable]
	public class Absolute : Function, INumberUnaryFunction, IPercentUnaryFunction, IQunitUnaryFunction
    {
		public Absolute() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.abs)
		{
		}

		public double Process(double a)
		{
			return Math.Abs(a);
		}

		public Number Process(Number a)
		{
			return Math.Abs(a);
		}

		public Qunit Process(Qunit a)
		{
			return new Qunit(Math.Abs(a.Value), a.Unit);
		}

		public Percent Process(Percent a)
		{
			return new Percent(Math.Abs(a.PercentNumber));
		}
	}

	[Serializable]
	public class Exp : Function, INumberUnaryFunction
    {
		public Exp() : base(ParamAmount.Unary)
		{
		}

		public double Process(double a)
		{
			return Proc(a);
		}

		public Number Process(Number a)
		{
			return Proc(a);
		}

		public static double Proc(int a)
		{
			return Math.Exp(a);
		}

		public static double Proc(double a)
		{
			return Math.Exp(a);
		}

		public static Number Proc(Number a, Number b)
		{
			return Math.Exp(a);
		}
	}

	[Serializable]
	public class Fibonacci : Function, INumberUnaryFunction
    {
		public Fibonacci() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.fib)
		{
		}

		/// <summary>
		/// Plain double recursion with no memo, so the number of calls grows exponentially with n;
		/// for example, Fib(5) recurses down to the base cases and returns 5.
		/// </summary>
		public static uint Fib(uint n)
		{
			if (n < 2)
				return n;
			return Fib(n - 1) + Fib(n - 2);
		}
		public static double Fib(double n)
		{
			// Any n below 2, including fractions and negatives, is returned unchanged, which also
			// ends the recursion.
			if (n < 2)
				return n;
			return Fib(n - 1) + Fib(n - 2);
		}
		public static Number Fib(Number n)
		{
			if (n < 2)
				return n;
			return Fib(n - 1) + Fib(n - 2);
		}

		public double Process(double a)
		{
			return Fib(a);
		}

		public Number Process(Number a)
		{
			return Fib(a);
		}

		public static uint Proc(uint a)
		{
			return Fib(a);
		}

		public double Proc(double a)
		{
			return Fib(a);
		}

		public Number Proc(Number a)
		{
			return Fib(a);
		}
	}

	[Serializable]
	public class Gamma : Function, INumberUnaryFunction
    {
		public Gamma() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.gamma)
		{
		}

		public Number Process(Number a)
		{
			return Proc((double)a);
		}

		public static double Proc(double x)
		{
			// Zero and negative arguments are rejected before any branch, so the reflection
			// formula is never used.
			if (x <= 0)
			{
				throw new ArgumentOutOfRangeException("Argument must be greater than 0.");
			}
			else if (x < 0.001)
			{
				return 1.0 / (x * (1.0 + 0.5772156649015329 * x));
			}
			else if (x < 12.0)
			{
				double y = x;
				int n = 0;
				bool arg_LT_1 = (y < 1.0);
				if (arg_LT_1)
				{
					y += 1;
				}
				else
				{
					// Shifts y into the range [1,2) and remembers the shift count; for example, x
					// = 4.5 gives n = 3 and y = 1.5.
					n = (int)Math.Floor(y) - 1;
					y -= n;
				}
				double[] num = new double[]
				{
				-1.71618513886549490,
				24.7656508055759199,
				-379.804256470945635,
				629.331155312818442,
				866.966202790413211,
				-31451.2729688483675,
				-36144.4134186911729,
				66456.1438202405440,
				};
				double[] den = new double[]
				{
				-30.8402300119738975,
				315.350626979604161,
				-1015.15636749021914,
				-3107.77167157231160,
				22538.1184209801510,
				4755.84627752788110,
				-134659.959864969306,
				-115132.259675553483,
				};
				double num2 = 0.0;
				double den2 = 1.0;
				int i;
				double z = y - 1;
				// Evaluates the numerator and denominator polynomials in z = y - 1 by Horner's
				// scheme.
				for (i = 0; i < 8; i++)
				{
					num2 = (num2 + num[i]) * z;
					den2 = den2 * z + den[i];
				}
				double result = num2 / den2 + 1.0;
				if (arg_LT_1)
				{
					// For x below 1, y was x + 1, so dividing by y - 1 (which equals x) applies
					// Gamma(x) = Gamma(x+1)/x.
					result /= (y - 1);
				}
				else
				{
					for (i = 0; i < n; i++)
					{
						// Multiplies back the shift: for x = 4.5 this gives Gamma(1.5)·1.5·2.5·3.5
						// = Gamma(4.5).
						result *= y++;
					}
				}
				return result;
			}
			else if (x > 171.624)
			{
				// Above this bound the result exceeds the double range, so infinity is returned
				// without computing it.
				return Double.PositiveInfinity;
			}
			// Only arguments from 12 up to the overflow bound reach this line.
			return Math.Exp(LogGamma(x));
		}
		public static double LogGamma(double x)
		{
			if (x <= 0.0 && x <= 0.0)
			{
				throw new ArgumentOutOfRangeException("Argument must be greater than 0.");
			}
			else if (x < 12.0)
			{
				// Below 12, Proc uses its rational branch, so the two methods never call each
				// other in a loop.
				return Math.Log(Math.Abs(Proc(x)));
			}

			double[] c = new double[]
			{
				8.33333333333333333e-02,
				-2.77777777777777778e-03,
				7.93650793650793651e-04,
				-5.95238095238095238e-04,
				8.41750841750841751e-04,
				-1.91752691752691753e-03,
				6.41025641025641026e-03,
				-2.95506535947712418e-02,
			};
			double r = 1 / (x * x);
			double num = c[7];
			// Horner evaluation of the asymptotic series in r = 1/x², which is then divided by x
			// and added to the Stirling terms.
			for (int i = 6; i >= 0; i--)
			{
				num *= r;
				num += c[i];
			}
			double den = num / x;
			double halfLogTwoPi = 0.91893853320467274178;
			return (x - 0.5) * Math.Log(x) - x + halfLogTwoPi + den;
		}

		/// <summary>
		/// Only for integers!
		/// </summary>
		/// <param name="n"></param>
		/// <returns></returns>
		public uint GetGammaForInteger(uint n)
		{
			uint result = 1;
			// Multiplies 2 through n-1, giving (n-1)!; n = 5 gives 2·3·4 = 24, and n of 0, 1 or 2
			// gives 1.
			for (uint i = 2; i < n; i++)
				result *= i;
			return result;
		}
	}

	[Serializable]
	public class GCD : Function, INumberOnlyBinaryFunction
    {
		public GCD() : base(ParamAmount.Binary)
		{
		}

		public Number Process(Number a, Number b)
		{
			return Proc(a, b);
		}

		public static int GCDRecursive(int a, int b)
		{
			if (b == 0)
				return a;
			return GCDRecursive(b, a % b);
		}

		public static int Proc(int a, int b)
		{
			// Euclid's algorithm: for 48 and 18 the pairs go (18,12), (12,6), (6,0), and the
			// result is 6. A zero b returns a unchanged, and the C# remainder takes the dividend's
			// sign, so negative inputs can give a negative result.
			while (b != 0)
			{
				int t = b;
				b = a % b;
				a = t;
			}
			return a;
		}
		public static double Proc(double a, double b)
		{
			while (b != 0)
			{
				double t = b;
				b = a % b;
				a = t;
			}
			return a;
		}
		public static Number Proc(Number a, Number b)
		{
			while (b != 0)
			{
				Number t = b;
				b = a % b;
				a = t;
			}
			return a;
		}
	}

	[Serializable]
	public class GetExponent : Function
    {
		public GetExponent() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.getexponent)
		{
		}

		public double Process(double n)
		{
			return Proc(n);
		}

		public Number Process(Number n)
		{
			return Proc(n);
		}

        public double Process(Qunit n)
        {
			return Proc(n);
        }

		public static double Proc(double n)
		{
			// Floor of the base-10 logarithm: 4500 gives 3, and 0.05 gives -2.
			return Math.Floor(Math.Log10(n));
		}

		public static Number Proc(Number n)
		{
			return Math.Floor(Math.Log10(n));
		}

		public static double Proc(Qunit n)
		{
			return Math.Floor(Math.Log10(n.Value));
		}
	}

	[Serializable]
	public class IsPrime : Function, INumberUnaryFunction
    {
		public IsPrime() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.isprime)
		{
		}

		public double Process(double a)
		{
			return Proc(a);
		}

		public Number Process(Number a)
		{
			return Proc(a);
		}

		/// <summary>
		/// Determines if a number is prime
		/// </summary>
		/// <param name="n">Number to check if it is prime</param>
		/// <returns>True if number is prime, False otherwise</returns>
		public static int Proc(int n)
		{
			// Even numbers are settled at once, so the loop only tests odd divisors up to the
			// square root; 9 fails at i = 3.
			if (n % 2 == 0)
			{
				if (n == 2)
					return 1;
				return 0;
			}
			int max = (int)Math.Sqrt(n);
			for (int i = 3; i <= max; i += 2)
			{
				if (n % i == 0)
					return 0;
			}
			// 1 and negative numbers skip the loop, so they are rejected here.
			if (n < 2)
				return 0;
			return 1;
		}

		public static double Proc(double n)
		{
			if (n % 2 == 0)
			{
				if (n == 2)
					return 1;
				return 0;
			}
			int max = (int)Math.Sqrt(n);
			for (int i = 3; i <= max; i += 2)
			{
				if (n % i == 0)
					return 0;
			}
			// Non-integers also reach this point; for example, 7.5 has remainder 1.5 and skips the
			// loop, then fails the Math.Floor check and returns 0.
			if (n < 2 || n != Math.Floor(n))
				return 0;
			return 1;
		}

		public static Number Proc(Number n)
		{
			if (n % 2 == 0)
			{
				if (n == 2)
					return 1;
				return 0;
			}
			int max = (int)Math.Sqrt(n);
			for (int i = 3; i <= max; i += 2)
			{
				if (n % i == 0)
					return 0;
			}
			if (n < 2 || n != Math.Floor(n))
				return 0;
			return 1;
		}

		/// <summary>
		/// Determines if a number is prime
		/// </summary>
		/// <param name="n">Number to check if it is prime</param>
		/// <returns>True if number is prime, False otherwise</returns>
		public static bool ProcReturnBool(int n)
		{
			// Turns the 1/0 result of the int overload into a bool.
			if (Proc(n) == 1)
				return true;
			return false;
		}
	}
}
