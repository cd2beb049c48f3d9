/*
 * Stores a percentage twice, as written (PercentNumber, 50 for 50%) and as a fraction
 * (NonPercentValue, 0.5), both fixed at construction. Conversions to double or Number yield the
 * fraction and conversions from them multiply by 100, so a round trip keeps the value. Operators
 * between two Percents combine the written numbers; operators mixing a Percent with a Number,
 * vector, int or double use the fraction, and when a Number comes first the percent is taken of
 * that Number.
 */
using System;
using MathEngine.Functions;

namespace MathEngine.DataTypes
{
    [Serializable]
    public struct Percent
    {
        public readonly double PercentNumber;
        public readonly double NonPercentValue;
        public const string PercentSign = "%";

        public Percent(double number)
        {
            PercentNumber = number;
            // Both fields are readonly and set together here, so they cannot drift apart.
            NonPercentValue = number * .01;
        }

        public override string ToString()
        {
            return $"{PercentNumber}%";
        }

        /// <summary>
        /// Returns the rounded written number without the percent sign, unlike ToString.
        /// </summary>
        public string ToStringRound(int decimalPlaces)
        {
            return Round.StandardRounding(PercentNumber, decimalPlaces).ToString();
        }

        public string ToStringChop(int decimalPlaces)
        {
            // Also omits the percent sign.
            return Chop.Proc(PercentNumber, decimalPlaces).ToString();
        }

        public static implicit operator double(Percent n)
        {
            return n.NonPercentValue;
        }

        public static implicit operator Number(Percent n)
        {
            return new Number(n.NonPercentValue);
        }

        /// <summary>
        /// Reads the double as a fraction: (Percent)0.25 becomes 25%.
        /// </summary>
        public static explicit operator Percent(double n)
        {
            return new Percent(n * 100);
        }

        public static explicit operator Percent(Number n)
        {
            return new Percent(n.DecimalValue * 100);
        }

        public static explicit operator string(Percent n)
        {
            return n.ToString();
        }

        /// <summary>
        /// Text ending in % is taken as written and other text as a fraction, so "50%" and "0.5"
        /// both give 50%. The last character is read first, so an empty string throws, as does
        /// anything double.Parse rejects.
        /// </summary>
        public static explicit operator Percent(string n)
        {
            bool isPercent = n.Substring(n.Length - 1, 1) == PercentSign;
            if (isPercent)
                n = n.Substring(0, n.Length - 1);

            double num = double.Parse(n);
            if (isPercent)
                return new Percent(num);
            else
                return new Percent(num * 100);
        }

        public static Percent operator +(Percent a, Percent b)
        {
            return new Percent(a.PercentNumber + b.PercentNumber);
        }

        public static Percent operator -(Percent a, Percent b)
        {
            return new Percent(a.PercentNumber - b.PercentNumber);
        }

        /// <summary>
        /// Takes a as a fraction of b's written number: 50% * 50% gives 0.5 * 50 = 25%.
        /// </summary>
        public static Percent operator *(Percent a, Percent b)
        {
            return new Percent(a.NonPercentValue * b.PercentNumber);
        }

        /// <summary>
        /// Divides the written numbers and keeps the quotient as a written number, so 50% / 25%
        /// gives 2%.
        /// </summary>
        public static Percent operator /(Percent a, Percent b)
        {
            return new Percent(a.PercentNumber / b.PercentNumber);
        }

        public static Percent operator ^(Percent a, Percent b)
        {
            return new Percent(System.Math.Pow(a.PercentNumber, b.PercentNumber));
        }

        public static Percent operator %(Percent a, Percent b)
        {
            return new Percent(a.PercentNumber % b.PercentNumber);
        }

        public static Percent operator -(Percent a)
        {
            return new Percent(-a.PercentNumber);
        }

        /// <summary>
        /// With the Percent on the left its fraction is used directly: 10% + 5 gives 5.1.
        /// </summary>
        public static Number operator +(Percent a, Number b)
        {
            return new Number(a.NonPercentValue + b.DecimalValue);
        }

        public static Number operator -(Percent a, Number b)
        {
            return new Number(a.NonPercentValue - b.DecimalValue);
        }

        public static Number operator *(Percent a, Number b)
        {
            return new Number(a.NonPercentValue * b.DecimalValue);
        }

        public static Number operator /(Percent a, Number b)
        {
            return new Number(a.NonPercentValue / b.DecimalValue);
        }

        public static Number operator ^(Percent a, Number b)
        {
            return new Number(System.Math.Pow(a.NonPercentValue, b.DecimalValue));
        }

        public static Number operator %(Percent a, Number b)
        {
            return new Number(a.NonPercentValue % b.DecimalValue);
        }

        /// <summary>
        /// With the Number on the left the percent is taken of that Number: 200 + 10% is 200 + 20 =
        /// 220, and 200 - 10% is 180.
        /// </summary>
        public static Number operator +(Number a, Percent b)
        {
            return new Number(a.DecimalValue + a.DecimalValue * b.NonPercentValue);
        }

        public static Number operator -(Number a, Percent b)
        {
            return new Number(a.DecimalValue - a.DecimalValue * b.NonPercentValue);
        }

        /// <summary>
        /// Multiplication and division use the fraction plainly: 200 * 10% = 20 and 200 / 10% =
        /// 2000.
        /// </summary>
        public static Number operator *(Number a, Percent b)
        {
            return new Number(a.DecimalValue * b.NonPercentValue);
        }

        public static Number operator /(Number a, Percent b)
        {
            return new Number(a.DecimalValue / b.NonPercentValue);
        }

        /// <summary>
        /// The exponent is the percent of a itself: 200 ^ 10% is 200 to the power 20.
        /// </summary>
        public static Number operator ^(Number a, Percent b)
        {
            return new Number(System.Math.Pow(a.DecimalValue, a.DecimalValue * b.NonPercentValue));
        }

        /// <summary>
        /// Remainder by the percent of a: 200 % 10% is 200 % 20 = 0.
        /// </summary>
        public static Number operator %(Number a, Percent b)
        {
            return new Number(a.DecimalValue % (a.DecimalValue * b.NonPercentValue));
        }

        /// <summary>
        /// The fraction is applied to each component: (1, 2) + 50% gives (1.5, 2.5).
        /// </summary>
        public static Vector2D operator +(Vector2D a, Percent b)
        {
            return new Vector2D(a.X + b.NonPercentValue, a.Y + b.NonPercentValue);
        }

        public static Vector2D operator -(Vector2D a, Percent b)
        {
            return new Vector2D(a.X - b.NonPercentValue, a.Y - b.NonPercentValue);
        }

        public static Vector2D operator *(Vector2D a, Percent b)
        {
            return new Vector2D(a.X * b.NonPercentValue, a.Y * b.NonPercentValue);
        }

        public static Vector2D operator /(Vector2D a, Percent b)
        {
            return new Vector2D(a.X / b.NonPercentValue, a.Y / b.NonPercentValue);
        }


        public static Vector3D operator +(Vector3D a, Percent b)
        {
            return new Vector3D(a.X + b.NonPercentValue, a.Y + b.NonPercentValue, a.Z + b.NonPercentValue);
        }

        public static Vector3D operator -(Vector3D a, Percent b)
        {
            return new Vector3D(a.X - b.NonPercentValue, a.Y - b.NonPercentValue, a.Z - b.NonPercentValue);
        }

        public static Vector3D operator *(Vector3D a, Percent b)
        {
            return new Vector3D(a.X * b.NonPercentValue, a.Y * b.NonPercentValue, a.Z * b.NonPercentValue);
        }

        public static Vector3D operator /(Vector3D a, Percent b)
        {
            return new Vector3D(a.X / b.NonPercentValue, a.Y / b.NonPercentValue, a.Z / b.NonPercentValue);
        }

        /// <summary>
        /// Mixed with a plain int or double the result is a bare double built from the fraction, so
        /// 50% + 1 is 1.5.
        /// </summary>
        public static double operator +(Percent a, int b)
        {
            return a.NonPercentValue + b;
        }

        public static double operator -(Percent a, int b)
        {
            return a.NonPercentValue - b;
        }

        public static double operator *(Percent a, int b)
        {
            return a.NonPercentValue * b;
        }

        public static double operator /(Percent a, int b)
        {
            return a.NonPercentValue / b;
        }

        public static double operator ^(Percent a, int b)
        {
            return System.Math.Pow(a.NonPercentValue, b);
        }

        public static double operator %(Percent a, int b)
        {
            return a.NonPercentValue % b;
        }

        public static double operator +(Percent a, double b)
        {
            return a.NonPercentValue + b;
        }

        public static double operator -(Percent a, double b)
        {
            return a.NonPercentValue - b;
        }

        public static double operator *(Percent a, double b)
        {
            return a.NonPercentValue * b;
        }

        public static double operator /(Percent a, double b)
        {
            return a.NonPercentValue / b;
        }

        public static double operator ^(Percent a, double b)
        {
            return System.Math.Pow(a.NonPercentValue, b);
        }

        public static double operator %(Percent a, double b)
        {
            return a.NonPercentValue % b;
        }
    }
}
