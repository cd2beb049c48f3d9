using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the largest integer less than or equal to a value. JSON name: 'floor'.
  /// </summary>
  [Serializable]
  public class Floor : Function, INumberUnaryFunction, IQunitUnaryFunction, IPercentUnaryFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Floor() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Delegates to the static Proc so both call styles agree.
    /// </summary>
    public Number Process(Number a) => Proc(a);

    /// <summary>
    /// The unit is carried over and only the magnitude is floored, so -2.1 m gives -3 m.
    /// </summary>
    public Qunit Process(Qunit a) => Proc(a);

    /// <summary>
    /// Floor applies to the percent figure itself: 45.9% becomes 45%.
    /// </summary>
    public Percent Process(Percent a) => Proc(a);

    /// <summary>
    /// Calculate the floor of a number.
    /// </summary>
    /// <param name="a">The number to calculate the floor of.</param>
    /// <returns>Floor of a.</returns>
    public static Number Proc(Number a) => (Number)Math.Floor(a);

    /// <summary>
    /// Calculate the floor of a number.
    /// </summary>
    /// <param name="a">The number to calculate the floor of.</param>
    /// <returns>Floor of a.</returns>
    public static Qunit Proc(Qunit a) => new Qunit((Number)Math.Floor(a.Value), a.Unit);

    /// <summary>
    /// Calculate the floor of a percent.
    /// </summary>
    /// <param name="a">The percent to calculate the floor of.</param>
    /// <returns>Floor of a.</returns>
    public static Percent Proc(Percent a) => new Percent(Math.Floor(a.PercentNumber));
  }
}
