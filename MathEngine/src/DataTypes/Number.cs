/*
 * Wraps a double with a display base and supplies arithmetic and conversions for it. The base only
 * changes printing: non-decimal bases go through NumberBaseCalc.DeciToX with a short suffix, and
 * rounding or chopping apply to decimal display only. Arithmetic works on DecimalValue and carries
 * the left operand's base into the result, except division and remainder, which yield base 10.
 */
using System;
using MathEngine.Calculators;
using MathEngine.Functions;

namespace MathEngine.DataTypes
{
    [Serializable]
    public class Number
    {
        public readonly double DecimalValue;
        /// <summary>
        /// Mutable, unlike the value, so the display base can change after construction.
        /// </summary>
        public int BaseType;

        public Number(double decimalValue, int baseType = 10)
        {
            DecimalValue = decimalValue;
            BaseType = baseType;
        }

        public override string ToString()
        {
            if (BaseType == 10)
                return DecimalValue.ToString();
            else
            {
                string b = "";
                // Bases other than 2, 8 and 16 still convert but get an empty suffix, leaving a
                // trailing space.
                if (BaseType == 2) b = "bin";
                else if (BaseType == 8) b = "oct";
                else if (BaseType == 16) b = "hex";
                return $"{NumberBaseCalc.DeciToX(DecimalValue, BaseType)} {b}";
            }
        }

        /// <summary>
        /// Decimal only; for text such as 1.23456E+20 the mantissa before E is rounded on its own
        /// and the exponent text is appended unchanged, so the places count within the mantissa.
        /// </summary>
        public string ToStringRound(int decimalPlaces)
        {
            if (BaseType != 10)
                return ToString();

            string[] sci = System.Text.RegularExpressions.Regex.Split(DecimalValue.ToString(), "E");
            if(sci.Length > 1)
            {
                return $"{Round.StandardRounding(sci[0], decimalPlaces).ToString()}E{sci[1]}";
            }
            return $"{Round.StandardRounding(DecimalValue, decimalPlaces)}";
        }

        public string ToStringChop(int decimalPlaces)
        {
            if (BaseType != 10)
                return ToString();

            return Chop.Proc(DecimalValue, decimalPlaces).ToString();
        }

        /// <summary>
        /// These pass the digit characters directly and ignore BaseType.
        /// </summary>
        public string HexValue()
        {
            return NumberBaseCalc.DeciToX(DecimalValue, "0123456789abcdef");
        }

        public string OctValue()
        {
            return NumberBaseCalc.DeciToX(DecimalValue, "01234567");
        }

        public string BinValue()
        {
            return NumberBaseCalc.DeciToX(DecimalValue, "01");
        }

        /// <summary>
        /// Lets plain doubles flow into Number expressions as base 10 and back out without a cast.
        /// </summary>
        public static implicit operator Number(double n)
        {
            return new Number(n);
        }

        public static implicit operator double(Number n)
        {
            return n.DecimalValue;
        }

        public static explicit operator string(Number n)
        {
            return n.ToString();
        }

        /// <summary>
        /// double.Parse throws on text that is not a number.
        /// </summary>
        public static explicit operator Number(string n)
        {
            return new Number(double.Parse(n));
        }

        public static Number operator +(Number a, Number b)
        {
            return new Number(a.DecimalValue + b.DecimalValue, a.BaseType);
        }

        public static Number operator -(Number a, Number b)
        {
            return new Number(a.DecimalValue - b.DecimalValue, a.BaseType);
        }

        public static Number operator *(Number a, Number b)
        {
            return new Number(a.DecimalValue * b.DecimalValue, a.BaseType);
        }

        /// <summary>
        /// Division drops the base, so a hex value divided by anything prints in decimal.
        /// </summary>
        public static Number operator /(Number a, Number b)
        {
            return new Number(a.DecimalValue / b.DecimalValue);
        }

        public static Number operator ^(Number a, Number b)
        {
            return new Number(System.Math.Pow(a.DecimalValue, b.DecimalValue), a.BaseType);
        }

        public static Number operator %(Number a, Number b)
        {
            return new Number(a.DecimalValue % b.DecimalValue);
        }

        public static Number operator -(Number a)
        {
            return new Number(-a.DecimalValue, a.BaseType);
        }

        
    }
}
