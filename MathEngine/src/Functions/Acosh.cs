using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arccosh. JSON name: 'arccosh'.
  /// </summary>
  [Serializable]
  public class Acosh : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Acosh() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Instance entry point; the result is in radians unless another unit is asked for.
    /// </summary>
    public double Process(double x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    public Number Process(Number x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    /// <summary>
    /// Angle quantities are rejected as input.
    /// </summary>
    public double Process(Qunit x) => Proc(x);

    /// <summary>
    /// Calculate the arccosh of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arccosh of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccosh of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Uses ln(x + sqrt(x^2 - 1)); for x below 1 the root is NaN, so the result is NaN. For x = 1
      // it gives 0.
      double result = Math.Log(x + Math.Sqrt((x * x) - 1));

      // The formula's result is in radians and is converted only for other units.
      switch (mode)
      {
        case AngleUnit.Radian:
          return result;
        default:
          return UnitConverter.RadianTo(result, mode);
      }
    }

    /// <summary>
    /// Calculate the arccosh of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arccosh of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccosh of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same formula on Number; x = 2 gives about 1.317.
      Number result = (Number)Math.Log(x + (Number)Math.Sqrt((x * x) - 1));

      switch (mode)
      {
        case AngleUnit.Radian:
          return result;
        default:
          // Radians are converted to the requested unit before the cast back.
          return (Number)UnitConverter.RadianTo(result, mode);
      }
    }

    /// <summary>
    /// Calculate the arccosh of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arccosh of.</param>
    /// <returns>Arccosh of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
