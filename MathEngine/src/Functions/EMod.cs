/*
 * Computes Euclidean modulo through Emod, and integer remainder and quotient by shift-and-subtract
 * long division in ProcLong and EDivision. With a Qunit divisor, its Value divides and its unit
 * labels the result.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
	[Serializable]
	public class EMod : Function,
		INumberBinaryFunction
	{
		public EMod()
			: base(6, ParamAmount._2, ReturnType.Number, FunctionName._ULTIMATEFMOD)
		{ }

		// ******** Number Methods ******** //
		#region INumberBinaryFunction
		public Number Process(Number a, Number b) => (Number) Emod(a, b);

		public Number Process(Number a, Percent b) => (Number) Emod(a, b);

		public Qunit Process(Number a, Qunit b) => new Qunit(Emod(a, b.Value), b.Unit);
		#endregion

		/// <summary>
		/// Euclidean modulo: the result is never negative, whatever the signs; (-7, 3) and (-7, -3) give 2.
		/// </summary>
		public static double Emod(double a, double b)
		{
			return a - (Math.Abs(b) * Math.Floor(a / Math.Abs(b)));
		}

		public static long ProcLong(long a, long b)
		{
			if (b == 0)
				throw new DivideByZeroException();

			long ai = a;
			long q = 0;
			long mask = 0;
			long bi = b;

			// Doubles the divisor past the dividend, counting doublings in mask; when a < b
			// nothing runs and a comes back unchanged.
			while (bi > 0 && bi <= ai)
			{
				bi <<= 1;
				mask++;
			}

			// Halves back down, subtracting each multiple that fits: for 13 and 3, 24 becomes 12,
			// 6, 3, leaving remainder 1 and quotient 4.
			for (; mask > 0; mask--)
			{
				bi >>= 1;
				q <<= 1;

				if (ai >= bi)
				{
					ai -= bi;
					q++;
				}
			}

			return ai;
		}


		/// <returns>array[0] = quotient, array[1] = remainder</returns>
		public static long[] EDivision(long a, long b)
		{
			long ai = a;
			long q = 0;
			long mask = 0;
			long bi = b;

			while (bi <= ai)
			{
				bi <<= 1;
				mask++;
			}

			for (; mask > 0; mask--)
			{
				bi >>= 1;
				q <<= 1;

				if (ai >= bi)
				{
					ai -= bi;
					q++;
				}
			}

			return new long[2] { q, ai };
		}
	}
}
