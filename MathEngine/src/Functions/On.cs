using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function equal to b + a*b. Also referred to as "a on b". JSON name: 'on'.
  /// </summary>
  [Serializable]
  public class On : Function, INumberBinaryFunction, IPercentBinaryFunction
  {
    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public On() : base(7, ParamAmount.Binary, ReturnType.Aggregate, FunctionName.On) { }

    /// <summary>
    /// Interface entry point for the number-on-number case; the result is b scaled by (1 + a), so
    /// 0.5 on 10 gives 15.
    /// </summary>
    public Number Process(Number a, Number b) => Proc(a, b);

    /// <summary>
    /// A plain number cannot be applied onto a percent; this overload always throws through Proc.
    /// </summary>
    public Number Process(Number a, Percent b) => Proc(a, b);

    /// <summary>
    /// The unit of b carries through unchanged, only its magnitude is scaled by (1 + a).
    /// </summary>
    public Qunit Process(Number a, Qunit b) => Proc(a, b);

    /// <summary>
    /// Vectors are rejected for "on"; this overload always throws through Proc.
    /// </summary>
    public Vector2D Process(Number a, Vector2D b) => Proc(a, b);

    /// <summary>
    /// Like the 2D case, a 3D vector operand always throws.
    /// </summary>
    public Vector3D Process(Number a, Vector3D b) => Proc(a, b);

    /// <summary>
    /// The percent is converted to its plain fraction first, so 20% on 50 gives 50 + 50 * 0.2 = 60.
    /// </summary>
    public Number Process(Percent a, Number b) => Proc(a, b);

    /// <summary>
    /// Proc for two percents always throws, so the double cast is never reached with a value.
    /// </summary>
    public double Process(Percent a, Percent b) => (double)Proc(a, b);

    /// <summary>
    /// The percent's fraction scales the qunit, so 10% on 20 m gives 22 m with the unit kept.
    /// </summary>
    public Qunit Process(Percent a, Qunit b) => Proc(a, b);

    /// <summary>
    /// Calculate "on" of 2 numbers.
    /// </summary>
    /// <param name="a">The first number.</param>
    /// <param name="b">The second number.</param>
    /// <returns>Equal to b + a*b.</returns>
    public static Number Proc(Number a, Number b) => b + (a * b);

    /// <summary>
    /// Calculate "on" of a number and a percent. Throws an exception.
    /// </summary>
    /// <param name="a">The first number.</param>
    /// <param name="b">The percent.</param>
    public static Number Proc(Number a, Percent b) => throw new InvalidMathException("Number On Percent is invalid.");

    /// <summary>
    /// Calculate "on" of a number and a qunit.
    /// </summary>
    /// <param name="a">The number.</param>
    /// <param name="b">The qunit.</param>
    /// <returns>Equal to b + a*b.</returns>
    public static Qunit Proc(Number a, Qunit b) => b + (a * b);

    /// <summary>
    /// Calculate "on" of a number and a 2D vector. Throws an exception.
    /// </summary>
    /// <param name="a">The first number.</param>
    /// <param name="b">The 2D vector.</param>
    public static Vector2D Proc(Number a, Vector2D b) => throw new InvalidMathException("Number On Vector2D is invalid.");

    /// <summary>
    /// Calculate "on" of a number and a 3D vector. Throws an exception.
    /// </summary>
    /// <param name="a">The first number.</param>
    /// <param name="b">The 3D vector.</param>
    public static Vector3D Proc(Number a, Vector3D b) => throw new InvalidMathException("Number On Vector3D is invalid.");

    /// <summary>
    /// Calculate "on" of a percent and a number.
    /// </summary>
    /// <param name="a">The first percent.</param>
    /// <param name="b">The number.</param>
    /// <returns>Equal to b + b*a.</returns>
    public static Number Proc(Percent a, Number b) => b + b * (Number)a.NonPercentValue;

    /// <summary>
    /// Calculate "on" of 2 percents. Throws an exception.
    /// </summary>
    /// <param name="a">The first percent.</param>
    /// <param name="b">The second percent.</param>
    public static Percent Proc(Percent a, Percent b) => throw new InvalidMathException("Percent On Percent is invalid.");

    /// <summary>
    /// Calculate "on" of a percent and a qunit.
    /// </summary>
    /// <param name="a">The first percent.</param>
    /// <param name="b">The qunit.</param>
    /// <returns>Equal to b + (b * a).</returns>
    public static Qunit Proc(Percent a, Qunit b) => b + b * a.NonPercentValue;
  }
}
