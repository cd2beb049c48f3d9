using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns a number removed to its decimal component. JSON name: 'truncate'.
  /// </summary>
  [Serializable]
  public class Truncate : Function, INumberUnaryFunction, IQunitUnaryFunction, IPercentUnaryFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Truncate() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Delegates to the static Proc for consistent behaviour.
    /// </summary>
    public Number Process(Number a) => Proc(a);

    /// <summary>
    /// Truncation moves toward zero and keeps the unit, so -2.7 m gives -2 m.
    /// </summary>
    public Qunit Process(Qunit a) => Proc(a);
    
    /// <summary>
    /// The percent figure is truncated, so 99.9% becomes 99%.
    /// </summary>
    public Percent Process(Percent a) => Proc(a);

    /// <summary>
    /// Calculate the truncation of a number.
    /// </summary>
    /// <param name="a">The number to calculate the truncation of.</param>
    /// <returns>Truncation of a.</returns>
    public static Number Proc(Number a) => (Number)Math.Truncate(a);

    /// <summary>
    /// Calculate the truncation of a number.
    /// </summary>
    /// <param name="a">The number to calculate the truncation of.</param>
    /// <returns>Truncation of a.</returns>
    public static Qunit Proc(Qunit a) => new Qunit((Number)Math.Truncate(a.Value), a.Unit);

    /// <summary>
    /// Calculate the truncation of a percent.
    /// </summary>
    /// <param name="a">The percent to calculate the truncation of.</param>
    /// <returns>Truncation of a.</returns>
    public static Percent Proc(Percent a) => new Percent(Math.Truncate(a.PercentNumber));
  }
}
