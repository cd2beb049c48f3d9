using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arccot. JSON name: 'arccot'.
  /// </summary>
  [Serializable]
  public class Acot : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Acot() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Instance entry point delegating to Proc with the chosen unit.
    /// </summary>
    public double Process(double x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    public Number Process(Number x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    /// <summary>
    /// Angle quantities are always rejected.
    /// </summary>
    public double Process(Qunit x) => Proc(x);

    /// <summary>
    /// Calculate the arccotangent of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arccotangent of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccot of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Computed as atan(1/x); x = 0 gives 1/0 = infinity and so pi/2. Negative x gives a negative
      // angle, so the range is (-pi/2, pi/2].
      return Atan.Proc(1 / x, mode);
    }

    /// <summary>
    /// Calculate the arccotangent of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arccotangent of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccot of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      // Same reciprocal route on Number; Atan handles unit conversion.
      return Atan.Proc(1 / x, mode);
    }

    /// <summary>
    /// Calculate the arccotangent of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arccotangent of.</param>
    /// <returns>Arccot of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
