using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arccos. JSON name: 'arccos'.
  /// </summary>
  [Serializable]
  public class Acos : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Acos() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Instance entry point; radians are the default result unit.
    /// </summary>
    public double Process(double x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    /// <summary>
    /// Number overload with the same default angle unit.
    /// </summary>
    public Number Process(Number x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    /// <summary>
    /// An angle quantity is not a valid input, so this always throws through Proc.
    /// </summary>
    public double Process(Qunit x) => Proc(x);

    /// <summary>
    /// Calculate the arccosine of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arccosine of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccos of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Math.Acos already yields radians, so conversion only happens for other units.
      switch (mode)
      {
        case AngleUnit.Radian:
          // Inputs outside [-1, 1] produce NaN from Math.Acos rather than an exception.
          return Math.Acos(x);
        default:
          // Converts the radian result into the requested unit, for example pi/2 to 90 for
          // degrees.
          return UnitConverter.RadianTo(Math.Acos(x), mode);
      }
    }

    /// <summary>
    /// Calculate the arccosine of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arccosine of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arccos of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      switch (mode)
      {
        case AngleUnit.Radian:
          return (Number)Math.Acos(x);
        default:
          // The radian result is converted as a double and cast back to Number.
          return (Number)UnitConverter.RadianTo(Math.Acos(x), mode);
      }
    }

    /// <summary>
    /// Calculate the arccosine of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arccosine of.</param>
    /// <returns>Arccos of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
