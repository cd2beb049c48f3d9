using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns the smallest integer greater than or equal to a value. JSON name: 'ceiling'.
  /// </summary>
  [Serializable]
  public class Ceiling : Function, INumberUnaryFunction, IQunitUnaryFunction, IPercentUnaryFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Ceiling() : base(1, ParamAmount.Unary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Delegates to the static Proc so callers without an instance get the same result.
    /// </summary>
    public Number Process(Number a) => Proc(a);

    /// <summary>
    /// Only the magnitude is raised; the unit is copied across, so 2.1 m gives 3 m.
    /// </summary>
    public Qunit Process(Qunit a) => Proc(a);

    /// <summary>
    /// Ceiling applies to the percent figure, not its fraction: 12.3% becomes 13%, not 100%.
    /// </summary>
    public Percent Process(Percent a) => Proc(a);

    /// <summary>
    /// Calculate the ceiling of a number.
    /// </summary>
    /// <param name="a">The number to calculate the ceiling of.</param>
    /// <returns>Ceiling of a.</returns>
    public static Number Proc(Number a) => (Number)Math.Ceiling(a);

    /// <summary>
    /// Calculate the ceiling of a qunit.
    /// </summary>
    /// <param name="a">The qunit to calculate the ceiling of.</param>
    /// <returns>Ceiling of a.</returns>
    public static Qunit Proc(Qunit a) => new Qunit((Number)Math.Ceiling(a.Value), a.Unit);

    /// <summary>
    /// Calculate the ceiling of a percent.
    /// </summary>
    /// <param name="a">The percent to calculate the ceiling of.</param>
    /// <returns>Ceiling of a.</returns>
    public static Percent Proc(Percent a) => new Percent(Math.Ceiling(a.PercentNumber));
  }
}
