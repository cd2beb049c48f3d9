using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
	[Serializable]
	public class TMod : Function,
		INumberBinaryFunction
	{
		public TMod()
			: base(6, ParamAmount._2, ReturnType.Number, FunctionName._ULTIMATEFMOD)
		{ }

		// ******** Number Methods ******** //
		#region INumberBinaryFunction
		public Number Process(Number a, Number b) => (Number) Tmod(a, b);

		public Number Process(Number a, Percent b) => (Number) Tmod(a, b);

		public Qunit Process(Number a, Qunit b) => new Qunit(Tmod(a, b.Value), b.Unit);
		#endregion

		/// <summary>
		/// Truncated modulo: the result takes the sign of the dividend; (-7, 3) gives -1.
		/// </summary>
		public static double Tmod(double a, double b)
		{
			return a % b;
		}
	}
}
