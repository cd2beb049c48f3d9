using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;
using System.Text;

namespace MathEngine.Functions
{
  /// <summary>
  /// Function that returns a number with its decimal expansion chopped off past eight places. JSON name: 'chop'.
  /// </summary>
  [Serializable]
  public class Chop : Function, INumberBinaryFunction, IQunitBinaryFunction
  {
    // User-editable option for Chop. Defines the default constant for chopping the decimal places of the number.
    public const int DefaultDecimalPlaces = 8;
    // Option for Chop only. Defines arbitrary decimal place chop for fixing rounding errors.
    public const int RoundingErrorDecimalPlaces = 10;

    /// <summary>
    /// Constructor of function. Sets the function's index, passable constants, return type, and name.
    /// </summary>
    public Chop() : base(ParamAmount.Binary) { }

    /// <summary>
    /// Calculate x chopped off at n digits.
    /// </summary>
    /// <param name="a">x.</param>
    /// <param name="b">n.</param>
    /// <returns>a chopped at b decimal places.</returns>
    public Number Process(Number a, Number b) => Proc(a, (int)(double)b);

    /// <summary>
    /// Invalid chop with n being a qunit. Throws an exception.
    /// </summary>
    /// <param name="a">x.</param>
    /// <param name="b">n.</param>
    public Qunit Process(Number a, Qunit b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a unit.");

    /// <summary>
    /// Invalid chop with n being a percent. Throws an exception.
    /// </summary>
    /// <param name="a">x.</param>
    /// <param name="b">n.</param>
    public Number Process(Number a, Percent b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a percent.");

    /// <summary>
    /// Invalid chop with x being a qunit. Throws an exception.
    /// </summary>
    /// <param name="a">x.</param>
    /// <param name="b">n.</param>
    public Qunit Process(Qunit a, Qunit b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a unit.");

    /// <summary>
    /// Calculate x chopped off at n digits, x being a qunit.
    /// </summary>
    /// <param name="a">x.</param>
    /// <param name="b">n.</param>
    /// <returns>a chopped at b decimal places.</returns>
    public Qunit Process(Qunit a, Number b) => Proc(a, (int)b.DecimalValue);

    /// <summary>
    /// Invalid chop with x being a qunit and n being a percent. Throws an exception.
    /// </summary>
    /// <param name="a">x.</param>
    /// <param name="b">n.</param>
    public Qunit Process(Qunit a, Percent b) => throw new InvalidMathException("Cannot specify the amount of decimal places with a percent.");

    /// <summary>
    /// Calculate chop of a number.
    /// </summary>
    /// <param name="n">The number to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static Number Proc(Number n, int decimalPlaces = DefaultDecimalPlaces) => double.Parse(Proc(n.ToString(), decimalPlaces));

    /// <summary>
    /// Calculate chop of a qunit.
    /// </summary>
    /// <param name="n">The qunit to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static Qunit Proc(Qunit n, int decimalPlaces = DefaultDecimalPlaces) => new Qunit(double.Parse(Proc(n.ToString(), decimalPlaces)), n.Unit);

    /// <summary>
    /// Calculate chop of a number.
    /// </summary>
    /// <param name="n">The number to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static string Proc(string n, int decimalPlaces = DefaultDecimalPlaces) => ChopUsingLoop(n, decimalPlaces);

    /// <summary>
    /// Calculate chop of a number.
    /// </summary>
    /// <param name="n">The number to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to cut off before (the default amount set in the options is the default amount).</param>
    /// <returns>Chop of n.</returns>
    public static double Proc(double n, int decimalPlaces = DefaultDecimalPlaces) => double.Parse(Proc(n.ToString(), decimalPlaces));

    /// <summary>
    /// Chop a string number using a loop.
    /// </summary>
    /// <param name="n">The number to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to chop off the decimal.</param>
    /// <returns>The chopped number.</returns>
    public static string ChopUsingLoop(string n, int decimalPlaces = DefaultDecimalPlaces)
    {
      // Create string builder for creating the number, and hold variable for if the passed number has a decimal part.
      StringBuilder sb = new StringBuilder();
      // Set once the '.' is seen; only digits after the point count toward the chop.
      bool hasDecimal = false;
      // The hold variable for how many decimal places have been recorded so far, and if there was a decimal place above 0.
      int? recordedDecimalPlaces = null;
      // Parsed up front only to know the magnitude, which decides where counting of kept places
      // starts.
      double asDouble = double.Parse(n);
      // Decimal tracker variable allows us to track the future decimal places while chopping off digits off the decimal.
      bool isTrackingDecimal = false;
      // The last char to account for E for numbers written in scientific notation
      bool hasLargeExp = false;
      // Holds any exponent suffix so it can be re-appended after the mantissa is cut.
      string lastString = "";

      // Scientific notation would otherwise have its exponent digits counted as decimals; the
      // split keeps them out.
      string[] isEParse = n.Split('E');

      // Only a single 'E' is handled; with none the whole string is walked as is.
      if (isEParse.Length == 2)
      {
        n = isEParse[0];
        lastString = "E" + isEParse[1];
      }

      // Characters are copied until the counted number of decimal places is reached, then the loop
      // stops.
      foreach (char c in n.ToCharArray())
      {
        // If we're tracking the number of decimal places, increment.
        if (isTrackingDecimal) recordedDecimalPlaces++;

        // The character is appended before the count check, so the digit that reaches the limit is
        // kept.
        sb.Append(c);

        // If the decimal is not being tracked but it has a decimal value
        // and the int part is not 0, count decimal from now on.
        if (!hasLargeExp && hasDecimal && c != '0')
        {
          // For values below one, this marks the first nonzero digit after the point so leading
          // zeros are not counted.
          hasLargeExp = true;
        }

        // When we come by a decimal point in the number, start tracking decimal places.
        if (c == '.')
        {
          // Marking the point after the append means counting can start from the next character.
          hasDecimal = true;
        }

        // If we haven't hit the 8 decimal place marker yet...
        if (!isTrackingDecimal)
        {
          // And we are >1 and there's a decimal point, start tracking.
          if ((hasDecimal && Math.Abs(asDouble) > 1) || (hasLargeExp && Math.Abs(asDouble) < 1))
          {
            // Counting begins after the point for magnitudes above one, or at the first
            // significant digit for magnitudes below one, so 0.000123456789 keeps eight
            // significant digits rather than eight places.
            isTrackingDecimal = true;
            // Reset to zero so the null-to-number transition only happens once per call.
            recordedDecimalPlaces = 0;
          }
        }
        // If we're at decimalPlaces decimals, exit the loop.
        if (recordedDecimalPlaces == decimalPlaces) break;
      }

      // The exponent suffix, if any, is restored so the chopped mantissa keeps its scale.
      return sb.ToString() + lastString;
    }

    /// <summary>
    /// Chop a string number using splits.
    /// </summary>
    /// <param name="n">The number to be chopped.</param>
    /// <param name="decimalPlaces">The amount of digits to chop off the decimal.</param>
    /// <returns>The chopped number.</returns>
    public static string ChopUsingSplits(string n, int decimalPlaces = DefaultDecimalPlaces)
    {
      // Abs(n) < 1
      bool isLessThanOne = Math.Abs(double.Parse(n)) < 1.0;

      // A value with no decimal point has nothing to chop and is returned unchanged.
      string[] splitDecimal = n.Split('.');

      if (splitDecimal.Length == 1)
      {
        return n;
      }

      // Split for possible scientific notation.
      string[] expSplits = splitDecimal[1].Split('E');

      // Isolate the decimal from scientific notation if present.
      if (expSplits.Length == 2)
      {
        // The mantissa's fractional digits are isolated so the exponent is not truncated with
        // them.
        splitDecimal[1] = expSplits[0];
      }

      // If this is a large number with an expansion part larger than decimalPlaces, truncate.
      if (!isLessThanOne && splitDecimal[1].Length > decimalPlaces)
      {
        // Only magnitudes of one or more are truncated; smaller values keep all their fractional
        // digits.
        splitDecimal[1] = splitDecimal[1].Substring(0, decimalPlaces);
      }

      // Re-add scientific notation onto the number.
      if (expSplits.Length == 2)
      {
        // The exponent goes back after the possibly shortened fraction, as in "1.23456789E+20".
        splitDecimal[1] = splitDecimal[1] + "E" + expSplits[1];
      }

      // Rebuilt from the split parts; any text after a second '.' is dropped by using only the
      // first two.
      return string.Format("{0}.{1}", splitDecimal[0], splitDecimal[1]);
    }
  }
}
