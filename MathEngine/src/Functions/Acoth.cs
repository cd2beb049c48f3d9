using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arccoth. JSON name: 'arccoth'.
  /// </summary>
  [Serializable]
  public class Acoth : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Acoth() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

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
    /// Calculate the arccotangent of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arccotangent of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccoth of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Uses ln((x+1)/(x-1))/2; x = 1 divides by zero, and |x| < 1 gives a negative log argument
      // and NaN. x = 3 gives ln 2 / 2, about 0.347.
      double result = Math.Log((x + 1) / (x - 1)) / 2;

      // The formula yields radians; other units are converted.
      switch (mode)
      {
        case AngleUnit.Radian:
          return result;
        default:
          return UnitConverter.RadianTo(result, mode);
      }
    }

    /// <summary>
    /// Calculate the arccotangent of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arccotangent of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccoth of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same formula on Number; the same domain rules apply.
      Number result = (Number)(Math.Log((x + 1) / (x - 1)) / 2);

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
    /// Calculate the arccotangent of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arccotangent of.</param>
    /// <returns>Arccoth of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
