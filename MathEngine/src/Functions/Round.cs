using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns a number rounded to the nearest value, with a tiebreaker based off decimal value. JSON name: 'round'.
  /// </summary>
  [Serializable]
  public class Round : Function, INumberBinaryFunction, IQunitBinaryFunction
  {
    // User-editable option for Round. Defines the default constant for chopping the decimal places using the standard rounding
    // algorithm.
    public const int DefaultDecimalPlaces = Chop.DefaultDecimalPlaces;
    // Option for Round only. Defines arbitrary decimal place chop for fixing rounding errors.
    public const int RoundingErrorDecimalPlaces = Chop.RoundingErrorDecimalPlaces;

    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Round() : base(ParamAmount.Binary) { }

    /// <summary>
    /// The place count is taken as a number and cast to int, so 2.9 places means 2.
    /// </summary>
    public Number Process(Number a, Number b) => StandardRounding(a, (int)(double)b);
    /// <summary>
    /// A percent is rejected as a count of decimal places.
    /// </summary>
    public Number Process(Number a, Percent b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a percent.");
    /// <summary>
    /// A qunit cannot serve as a count of decimal places.
    /// </summary>
    public Qunit Process(Number a, Qunit b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a unit.");
    /// <summary>
    /// The qunit is rounded in magnitude only; its unit is kept.
    /// </summary>
    public Qunit Process(Qunit a, Number b) => StandardRounding(a, (int)b.DecimalValue);
    /// <summary>
    /// Percent place counts are rejected for qunits too.
    /// </summary>
    public Qunit Process(Qunit a, Percent b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a percent.");
    /// <summary>
    /// Unit-bearing place counts are always rejected.
    /// </summary>
    public Qunit Process(Qunit a, Qunit b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a unit.");

    /// <summary>
    /// Calculate rounding based on the RoundType.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="type">The type of rounding to do.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static double Proc(double n, RoundType type, int decimalPlaces = DefaultDecimalPlaces)
    {
      // Selects the rounding strategy; unknown types throw rather than silently passing the value
      // through.
      switch (type)
      {
        case (RoundType.Standard):
          return StandardRounding(n, decimalPlaces);
        case (RoundType.Chop):
          return Chop.Proc(n, decimalPlaces);
        case (RoundType.RoundingErrorFix):
          return FixRoundingError(n, decimalPlaces);
        default:
          // Any round type without a branch here lands in this throw; RoundType.Round is
          // Standard.
          throw new NotImplementedException(string.Format("Round type {0} is not supported.", type));
      }
    }

    /// <summary>
    /// Calculate rounding based on the RoundType.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="type">The type of rounding to do.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static double Proc(double n, int decimalPlaces, RoundType type = RoundType.Round) => Proc(n, type, decimalPlaces);

    /// <summary>
    /// Calculate standard rounding of a number.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static double Proc(double n, int decimalPlaces = DefaultDecimalPlaces) => StandardRounding(n, decimalPlaces);

    /// <summary>
    /// Round a string containing a number to a decimal place.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static double StandardRounding(string n, int decimalPlaces = DefaultDecimalPlaces)
    {
      // An unparsable string yields 0 rather than an exception.
      double d = 0;

      if (double.TryParse(n, out d))
      {
        d = StandardRounding(d, decimalPlaces);
      }

      return d;
    }

    /// <summary>
    /// Calculate standard rounding of a number.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static double StandardRounding(double n, int decimalPlaces = DefaultDecimalPlaces)
    {
      // Banker's rounding: 2.5 at 0 places gives 2, 3.5 gives 4.
      double fixedN = Math.Round(n, decimalPlaces, MidpointRounding.ToEven);

      // If we have a number that the number rounds to zero, do not apply.
      if (fixedN == 0.0)
      {
        // A value that would round to zero is returned untouched, so 0.000000001 at 8 places stays
        // visible instead of becoming 0.
        return n;
      }

      return fixedN;
    }

    /// <summary>
    /// Calculate standard rounding of a number.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static Number StandardRounding(Number n, int decimalPlaces = DefaultDecimalPlaces)
    {
      // Same banker's rounding as the double overload, applied after a cast to double.
      double fixedN = Math.Round((double)n, decimalPlaces, MidpointRounding.ToEven);

      // If we have a number that the number rounds to zero, do not apply.
      if (fixedN == 0.0)
      {
        // Small nonzero values are returned as given rather than flattened to zero.
        return n;
      }

      return (Number)fixedN;
    }

    /// <summary>
    /// Calculate standard rounding of a number.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static Qunit StandardRounding(Qunit n, int decimalPlaces = DefaultDecimalPlaces)
    {
      // Only the magnitude is rounded; the unit is reattached below.
      double fixedN = Math.Round(n.Value, decimalPlaces, MidpointRounding.ToEven);

      // If we have a number that the number rounds to zero, do not apply.
      if (fixedN == 0.0)
      {
        // Keeps tiny quantities, such as 1e-12 m, from being shown as zero.
        return n;
      }

      // The original unit is preserved on the rounded value.
      return new Qunit((Number)fixedN, n.Unit);
    }

    /// <summary>
    /// Specialty rounding function for fixing double-precision rounding errors.
    /// </summary>
    /// <param name="n">The number to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (10 99% of the time).</param>
    /// <returns>The recalculated number.</returns>
    public static double FixRoundingError(double n, int decimalPlaces = RoundingErrorDecimalPlaces) => Math.Round(n, decimalPlaces, MidpointRounding.ToEven);

    /// <summary>
    /// This function is to be tested when more higher-precision math is being investigated or confirmed.
    /// Rounding function for fixing double-precision rounding errors.
    /// </summary>
    /// <param name="n">The number to be rounded.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off after (10 by default).</param>
    /// <returns>The recalculated number.</returns>
    public static double FixRoundingError2(double n, int decimalPlaces = 10) => Math.Round(n, decimalPlaces, MidpointRounding.AwayFromZero);
  }
}
