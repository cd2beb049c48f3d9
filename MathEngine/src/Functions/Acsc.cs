using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arccsc. JSON name: 'arccsc'.
  /// </summary>
  [Serializable]
  public class Acsc : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Acsc() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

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
    /// Calculate the arccosecant of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arccosecant of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccsc of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Computed as asin(1/x); |x| < 1 makes 1/x leave [-1, 1] and the result NaN. x = 2 gives
      // pi/6.
      return Asin.Proc((1 / x), mode);
    }

    /// <summary>
    /// Calculate the arccosecant of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arccosecant of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccsc of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same reciprocal route on Number; Asin handles unit conversion.
      return Asin.Proc((1 / x), mode);
    }

    /// <summary>
    /// Calculate the arccosecant of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arccosecant of.</param>
    /// <returns>Arccsc of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
