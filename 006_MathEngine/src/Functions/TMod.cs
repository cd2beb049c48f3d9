using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
	[Serializable]
	public class TMod : Function,
		INumberBinaryFunction
	{
		/// <summary>
		/// This class declares only its constructor and no Process or Proc members.
		/// </summary>
		public TMod()
			: base(6, ParamAmount._2, ReturnType.Number, FunctionName._ULTIMATEFMOD)
		{ }
	}
}
