using MathEngine.DataTypes;
using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the arcsin. JSON name: 'arcsin'.
  /// </summary>
  [Serializable]
  public class Asin : Function, ITrigFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Asin() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Instance entry point; radians are the default.
    /// </summary>
    public double Process(double x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    public Number Process(Number x, AngleUnit mode = AngleUnit.Radian) => Proc(x, mode);

    /// <summary>
    /// Angle inputs always throw.
    /// </summary>
    public double Process(Qunit x) => Proc(x);

    /// <summary>
    /// Calculate the arcsine of a double.
    /// </summary>
    /// <param name="x">The double to calculate the arcsine of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arcsin of x.</returns>
    public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
    {
      // Math.Asin gives radians in [-pi/2, pi/2], so only other units need conversion.
      switch (mode)
      {
        case AngleUnit.Radian:
          // Inputs outside [-1, 1] return NaN rather than throwing.
          return Math.Asin(x);
        default:
          // For example, asin(1) = pi/2 becomes 90 in degrees.
          return UnitConverter.RadianTo(Math.Asin(x), mode);
      }
    }

    /// <summary>
    /// Calculate the arcsine of a number.
    /// </summary>
    /// <param name="x">The number to calculate the arcsine of.</param>
    /// <param name="mode">The mode to return the calculation as (radians or degrees).</param>
    /// <returns>Arcsin of x.</returns>
    public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
    {
      switch (mode)
      {
        case AngleUnit.Radian:
          return (Number)Math.Asin(x);
        default:
          // The double result is converted and then cast back to Number.
          return (Number)UnitConverter.RadianTo(Math.Asin(x), mode);
      }
    }

    /// <summary>
    /// Calculate the arcsine of a qunit. Throws an exception.
    /// </summary>
    /// <param name="x">The qunit to calculate the arcsine of.</param>
    /// <returns>Arcsin of x.</returns>
    public static double Proc(Qunit x) => throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
  }
}
