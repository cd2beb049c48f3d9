using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arccsch. JSON name: 'arccsch'.
  /// </summary>
  [Serializable]
  public class Acsch : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Acsch() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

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
    /// Calculate the arccosecanth of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arccosecanth of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccsch of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // The Math.Sign factor picks the branch for the sign of x so negative inputs give negative
      // results: x = 1 gives ln(1 + sqrt 2), about 0.881, and x = -1 gives its negative. x = 0
      // divides by zero.
      double result = Math.Log((Math.Sign(x) * Math.Sqrt((x * x) + 1) + 1) / x);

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
    /// Calculate the arccosecanth of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arccosecanth of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccsch of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same signed formula on Number.
      Number result = (Number)Math.Log((Math.Sign(x) * Math.Sqrt((x * x) + 1) + 1) / x);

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
    /// Calculate the arccosanth of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arccosecanth of.</param>
    /// <returns>Arccsch of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
