using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arcsinh. JSON name: 'arcsinh'.
  /// </summary>
  [Serializable]
  public class Asinh : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Asinh() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Instance entry point delegating to Proc.
    /// </summary>
    public double Process(double x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    public Number Process(Number x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    /// <summary>
    /// Angle inputs always throw.
    /// </summary>
    public double Process(Qunit x) => Proc(x);

    /// <summary>
    /// Calculate the arcsinh of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arcsinh of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arcsinh of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Uses ln(x + sqrt(x^2 + 1)), defined for every real x; x = 0 gives 0.
      double result = Math.Log(x + Math.Sqrt(x * x + 1));

      // The result is in radians and is converted only for other units.
      switch (mode)
      {
        case AngleUnit.Radian:
          return result;
        default:
          return UnitConverter.RadianTo(result, mode);
      }
    }

    /// <summary>
    /// Calculate the arcsinh of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arcsinh of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arcsinh of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same formula on Number; x = 1 gives about 0.881.
      Number result = (Number)Math.Log(x + Math.Sqrt(x * x + 1));

      switch (mode)
      {
        case AngleUnit.Radian:
          return result;
        default:
          // Converted to the requested unit and cast back to Number.
          return (Number)UnitConverter.RadianTo(result, mode);
      }
    }

    /// <summary>
    /// Calculate the arcsinh of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arcsinh of.</param>
    /// <returns>Arcsinh of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
