using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arcsech. JSON name: 'arcsech'.
  /// </summary>
  [Serializable]
  public class Asech : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Asech() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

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
    /// Calculate the arcsecanth of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arcsecanth of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arcsech of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Uses ln((sqrt(1 - x^2) + 1)/x); meaningful for 0 < x <= 1. x = 1 gives 0, x > 1 gives NaN
      // from the root.
      double result = Math.Log((Math.Sqrt(-x * x + 1) + 1) / x);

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
    /// Calculate the arcsecanth of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arcsecanth of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arcsech of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same formula on Number; x = 0.5 gives about 1.317.
      Number result = (Number)Math.Log((Math.Sqrt(-x * x + 1) + 1) / x);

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
    /// Calculate the arcsecanth of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arcsecanth of.</param>
    /// <returns>Arcsech of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
