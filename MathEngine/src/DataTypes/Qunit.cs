/*
 * Pairs a numeric value with a unit, and keeps next to it the value converted into the unit's
 * system base through the unit's Shift and Scale. Every operation builds a new Qunit through the
 * constructor, so SystemValue is recomputed from Value each time; only Negate changes an existing
 * instance. Sums, differences and remainders of two quantities first check through QuantityTool
 * that their physical quantity names are compatible. They then convert the right operand's
 * SystemValue into the left operand's unit and keep that unit. Products, quotients and powers
 * combine units through Unit, and comparisons use SystemValue after matching fingerprints.
 */
using System;
using MathEngine.CustomExceptions;
using MathEngine.Functions;
using MathEngine.UnitModule;

namespace MathEngine.DataTypes
{
    /// <summary>
    /// Quantity Unit
    /// </summary>
    [Serializable]
    public struct Qunit
    {
        /// <summary>
        /// The value in the unit's base form. Comparisons, equality and hashing use it, and so does
        /// the right operand in mixed-unit arithmetic.
        /// </summary>
        public Number SystemValue { get; private set; }


        /// <summary>
        /// The number as written in Unit; display and most arithmetic act on this.
        /// </summary>
        public Number Value { get; private set; }


        public Unit Unit { get; private set; }


        /// <summary>
        /// SystemValue is derived as (value - Shift) * Scale. Example: value 10 in a unit with
        /// Shift 2 and Scale 3 gives (10 - 2) * 3 = 24. The numeric helpers below invert this as
        /// system / Scale + Shift, so 24 / 3 + 2 returns 10.
        /// </summary>
        public Qunit(Number value, Unit unit)
        {
            Value = value;
            Unit = unit;
            SystemValue = (value - unit.Shift) * unit.Scale;
        }



        /// <summary>
        /// Value flips sign and SystemValue is recomputed from it, so the pair stays consistent
        /// even when the unit has a nonzero shift.
        /// </summary>
        public void Negate()
        {
            // Because Qunit is a struct, calling Negate on a copy, such as one read from a
            // property or returned by value, changes only that copy.
            this.Value *= -1;
            this.SystemValue = (this.Value - this.Unit.Shift) * this.Unit.Scale;
        }


        #region ToString
        /// <summary>
        /// Prefix units put the unit before the number, and a negative value puts the minus sign in
        /// front of the unit, so -5 prints as "-", the unit, then "5". Other units put the number
        /// first, separated by a space.
        /// </summary>
        public override string ToString()
        {
            if (this.Unit.PrefixNotation)
            {
                if (this.Value < 0)
                {
                    return $"-{Unit}{Value * -1}";
                }
                return $"{Unit}{Value}";
            }
            else
            {
                return $"{Value} {Unit}";
            }
        }



        /// <summary>
        /// Formats an already rounded or chopped value. The sign test still reads this.Value, not
        /// roundedValue. The prefix branch prints Unit.Name, while the suffix branch uses Unit's
        /// own ToString.
        /// </summary>
        public string ToString(Number roundedValue)
        {
            if (this.Unit.PrefixNotation)
            {
                if (this.Value < 0)
                {
                    return $"-{Unit.Name}{roundedValue * -1}";
                }
                return $"{Unit.Name}{roundedValue}";
            }
            else
            {
                return $"{roundedValue} {Unit}";
            }
        }



        /// <summary>
        /// Rounds Value through Round.StandardRounding, then formats it with ToString(Number).
        /// </summary>
        public string ToStringRound(int decimalPlaces)
        {
            Number roundedValue = Round.StandardRounding(this.Value, decimalPlaces);
            
            return ToString(roundedValue);
        }



        /// <summary>
        /// Same as ToStringRound, but cuts digits through Chop.Proc instead of rounding.
        /// </summary>
        public string ToStringChop(int decimalPlaces)
        {
            Number chopedValue = Chop.Proc(this.Value, decimalPlaces);
            
            return ToString(chopedValue);
        }
        #endregion



        /// <summary>
        /// Throws a plain Exception when QuantityTool reports that the two quantity names cannot be
        /// added, subtracted or converted; the check goes by PhysicalQuantity.Name, not by
        /// fingerprint. This overload calls the QuantityTool variant named for mass and energy
        /// equivalence, while the Unit overload below calls the plain one.
        /// </summary>
        public static void CheckIfUnitDimensionsAreCompatible(Qunit a, Qunit b)
        {
            if (QuantityTool.
                CheckIfUnitsCanBeAddedOrSubtractedOrConverted_SupportsMassAndEnergyEquivalence
                (a.Unit.PhysicalQuantity.Name, b.Unit.PhysicalQuantity.Name) == false)
            {
                // ERROR CHECKING *******
                throw new Exception("Qunit: Units cannot be added/subtracted/converted.");
            }
        }



        public static void CheckIfUnitDimensionsAreCompatible(Qunit a, Unit b)
        {
            if (QuantityTool.CheckIfUnitsCanBeAddedOrSubtractedOrConverted(a.Unit.PhysicalQuantity.Name, b.PhysicalQuantity.Name) == false)
            {
                // ERROR CHECKING *******
                throw new Exception("Qunit: Units cannot be added/subtracted/converted.");
            }
        }



        /// <summary>
        /// Plain string equality on quantity names; the other overloads compare fingerprints
        /// instead.
        /// </summary>
        public static bool EqualDimensions(string a, string b)
        {
            return (a == b);
        }



        /// <summary>
        /// Matches on fingerprint alone, so units of one dimension with different Scale or Shift
        /// count as equal here.
        /// </summary>
        public static bool EqualDimensions(Qunit a, Qunit b)
        {
            return ((a.Unit.PhysicalQuantity.Fingerprint == b.Unit.PhysicalQuantity.Fingerprint));
        }



        public static bool EqualDimensions(Qunit a, Unit b)
        {
            return ((a.Unit.PhysicalQuantity.Fingerprint == b.PhysicalQuantity.Fingerprint));
        }


        public static bool EqualDimensions(Unit a, Unit b)
        {
            return ((a.PhysicalQuantity.Fingerprint == b.PhysicalQuantity.Fingerprint));
        }



        #region Numeric Operations Static Methods
        /// <summary>
        /// The raw helpers take the left operand already split into value, Scale and Shift, and
        /// convert b_system_value into the left unit as b_system_value / a_scale + a_shift.
        /// Example: a 5, a_scale 3, a_shift 2, b_system_value 24 gives 24 / 3 + 2 = 10, so Add
        /// returns 15 in unit.
        /// </summary>
        public static Qunit Add(double a, double a_scale, double a_shift, double b_system_value, Unit unit)
        {
            return new Qunit(a + (b_system_value / a_scale) + a_shift, unit);
        }



        /// <summary>
        /// Same conversion as Add, with the shift subtracted along with the scaled value: 5 - 8 - 2
        /// = -5 for the numbers above.
        /// </summary>
        public static Qunit Subtract(double a, double a_scale, double a_shift, double b_system_value, Unit unit)
        {
            return new Qunit(a - (b_system_value / a_scale) - a_shift, unit);
        }



        /// <summary>
        /// Multiply, Divide and Remainder apply the converted right operand to a and keep unit
        /// unchanged; the unit is not combined with anything.
        /// </summary>
        public static Qunit Multiply(double a, double a_scale, double a_shift, double b_system_value, Unit unit)
        {
            return new Qunit(a * ((b_system_value / a_scale) + a_shift), unit);
        }



        public static Qunit Divide(double a, double a_scale, double a_shift, double b_system_value, Unit unit)
        {
            return new Qunit(a / ((b_system_value / a_scale) + a_shift), unit);
        }



        public static Qunit Remainder(double a, double a_scale, double a_shift, double b_system_value, Unit unit)
        {
            return new Qunit(a % ((b_system_value / a_scale) + a_shift), unit);
        }



        /// <summary>
        /// Computes a floored modulus whose result takes the sign of b, whereas C#'s % takes the
        /// sign of a. Example: a -7, b 3 gives Floor(-7 / 3) = -3, so -7 - 3 * -3 = 2, where -7 % 3
        /// gives -1. Before that, the right operand is converted through
        /// ConvertUnit.ConvertSystemValueToX, with a_scale + a_shift as its second argument.
        /// </summary>
        public static double Modulus(double a, double a_scale, double a_shift, double b_system_value)
        {
            double b = ConvertUnit.ConvertSystemValueToX(b_system_value, (a_scale + a_shift), 0);
            
            return a - b * System.Math.Floor(a / b);
        }



        /// <summary>
        /// The compatibility check runs first, so incompatible quantities throw before any
        /// arithmetic; the result is in a's unit.
        /// </summary>
        public static Qunit Add(Qunit a, Qunit b)
        {
            CheckIfUnitDimensionsAreCompatible(a, b);
            return Add(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue, a.Unit);
        }

        

        public static Qunit Subtract(Qunit a, Qunit b)
        {
            CheckIfUnitDimensionsAreCompatible(a, b);
            return Subtract(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue, a.Unit);
        }



        public static Qunit Remainder(Qunit a, Qunit b)
        {
            CheckIfUnitDimensionsAreCompatible(a, b);
            return Remainder(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue, a.Unit);
        }



        /// <summary>
        /// The raw Modulus returns a double, so it is wrapped here into a's unit.
        /// </summary>
        public static Qunit Modulus(Qunit a, Qunit b)
        {
            CheckIfUnitDimensionsAreCompatible(a, b);
            return new Qunit(Modulus(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue), a.Unit);
        }



        /// <summary>
        /// Skips the compatibility check and the unit combination: b is converted into a's unit and
        /// the product stays in a's unit. The * operator picks this path when both quantities are
        /// named Money.
        /// </summary>
        public static Qunit Multiply_NotDA(Qunit a, Qunit b)
        {
            return Multiply(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue, a.Unit);
        }



        /// <summary>
        /// Division counterpart of Multiply_NotDA, chosen by the / operator for two Money
        /// quantities.
        /// </summary>
        public static Qunit Divide_NotDA(Qunit a, Qunit b)
        {
            return Divide(a.Value, a.Unit.Scale, a.Unit.Shift, b.SystemValue, a.Unit);
        }



        /// <summary>
        /// Acts as a wrapper for Unit.Multiply.
        /// Multiplying temperature, pressure, etc. will give different answers than intended.
        /// </summary>
        public static Qunit Multiply(double value1, Unit a, double value2, Unit b)
        {
            double   numValue = value1 * value2;
            Unit unit = Unit.Multiply(a, b);

            return new Qunit(numValue, unit);
        }



        /// <summary>
        /// Acts as a wrapper for Unit.Divide.
        /// Dividing temperature, pressure, etc. will give different answers than intended.
        /// </summary>
        public static Qunit Divide(double value1, Unit a, double value2, Unit b)
        {
            double numValue = value1 / value2;
            Unit unit = Unit.Divide(a, b);

            return new Qunit(numValue, unit);
        }



        /// <summary>
        /// When fingerprints match, b is first converted into a's unit before Unit.Multiply
        /// combines the two units; otherwise the raw values multiply. Example: a.Value 2 with Scale
        /// 1000 and Shift 0, and b.SystemValue 500, gives 500 / 1000 + 0 = 0.5, so numValue is 1.
        /// </summary>
        public static Qunit Multiply(Qunit a, Qunit b)
        {
            double numValue;

            if (EqualDimensions(a, b))
            {
                numValue = a.Value * ((b.SystemValue / a.Unit.Scale) + a.Unit.Shift);
            }
            else
            {
                numValue = a.Value * b.Value;
            }

            Unit unit = Unit.Multiply(a.Unit, b.Unit);

            return new Qunit(numValue, unit);
        }



        /// <summary>
        /// Same branch as Multiply. With matching fingerprints, a.Value 2, a Scale of 1000, Shift 0
        /// and b.SystemValue 500, the divisor is 0.5 and numValue is 4.
        /// </summary>
        public static Qunit Divide(Qunit a, Qunit b)
        {
            double numValue;

            if (EqualDimensions(a, b))
            {
                numValue = a.Value  / ((b.SystemValue / a.Unit.Scale) + a.Unit.Shift);
            }
            else
            {
                numValue = a.Value / b.Value;  
            }

            Unit unit = Unit.Divide(a.Unit, b.Unit);

            return new Qunit(numValue, unit);
        }



        /// <summary>
        /// NO ERROR CHECKING
        /// </summary>
        public static Qunit Exponentiate(Qunit u, int exponent)
        {
            // The power is taken on Value, not SystemValue, so any Shift of the unit plays no part
            // in it.
            double numValue = System.Math.Pow(u.Value, exponent);

            Unit unit = Unit.Exponentiate(u.Unit, exponent);


            return new Qunit(numValue, unit);
        }
        #endregion



        #region Arithmetic Operators
        /// <summary>
        /// The operators delegate to the static methods, so + and - carry the same compatibility
        /// check and throw on mismatched quantity names.
        /// </summary>
        public static Qunit operator +(Qunit a, Qunit b)
        {
            return Add(a, b);
        }



        public static Qunit operator -(Qunit a, Qunit b)
        {
            return Subtract(a, b);
        }



        public static Qunit operator *(Qunit a, Qunit b)
        {
            // Money quantities bypass dimensional combination: the product keeps a's unit instead
            // of going through Unit.Multiply.
            if (a.Unit.PhysicalQuantity.Name == "Money" && b.Unit.PhysicalQuantity.Name == "Money")
            {
                return Multiply_NotDA(a, b);
            }
            return Multiply(a, b);
        }



        public static Qunit operator /(Qunit a, Qunit b)
        {
            if (a.Unit.PhysicalQuantity.Name == "Money" && b.Unit.PhysicalQuantity.Name == "Money")
            {
                return Divide_NotDA(a, b);
            }
            return Divide(a, b);
        }



        /// <summary>
        /// % is the truncated remainder in a's unit, not the floored Modulus.
        /// </summary>
        public static Qunit operator %(Qunit a, Qunit b)
        {
            return Remainder(a, b);
        }
        #endregion



        #region Misc. Mathematical Operators
        /// <summary>
        /// Only whole exponents pass: 2.5 throws, while 3.0 is cast to 3.
        /// </summary>
        public static Qunit operator ^(Qunit a, double b)
        {
            if (System.Math.Floor(b) != b)
            {
                throw new Exception("Qunit: Exponent must be an integer.");
            }
            return Exponentiate(a, (int)b);
        }



        public static Qunit operator -(Qunit a)
        {
            // Builds a new Qunit and leaves a untouched, unlike Negate.
            return new Qunit(-a.Value, a.Unit);
        }
        #endregion



        #region Adding/Subtracting/Multiplying/Dividing with Units
        /// <summary>
        /// Adding or subtracting a bare unit means one of that unit: q + u equals q + new Qunit(1,
        /// u), with the same compatibility check.
        /// </summary>
        public static Qunit operator +(Qunit a, Unit b)
        {
            return Add(a, new Qunit(1, b));
        }



        public static Qunit operator -(Qunit a, Unit b)
        {
            return Subtract(a, new Qunit(1, b));
        }



        /// <summary>
        /// Multiplying or dividing by a bare unit keeps the number and combines only the units.
        /// </summary>
        public static Qunit operator *(Qunit a, Unit b)
        {
            return Multiply(a.Value, a.Unit, 1, b);
        }



        public static Qunit operator /(Qunit a, Unit b)
        {
            return Divide(a.Value, a.Unit, 1, b);
        }
        #endregion



        #region Adding/Subtracting/Multiplying/Dividing with doubles
        /// <summary>
        /// Scalar operations act on Value and keep the unit, and SystemValue follows through the
        /// constructor. With Shift 2 and Scale 3, Value 10 has SystemValue 24, and doubling Value
        /// to 20 gives 54, not 48.
        /// </summary>
        public static Qunit operator +(Qunit a, double b)
        {
            return new Qunit(a.Value + b, a.Unit);
        }



        public static Qunit operator -(Qunit a, double b)
        {
            return new Qunit(a.Value - b, a.Unit);
        }



        public static Qunit operator *(Qunit a, double b)
        {
            return new Qunit(a.Value * b, a.Unit);
        }



        public static Qunit operator /(Qunit a, double b)
        {
            return new Qunit(a.Value / b, a.Unit);
        }



        public static Qunit operator %(Qunit a, double b)
        {
            return new Qunit(a.Value % b, a.Unit);
        }



        public static Qunit operator +(double a, Qunit b)
        {
            return new Qunit(a + b.Value, b.Unit);
        }



        public static Qunit operator -(double a, Qunit b)
        {
            return new Qunit(a - b.Value, b.Unit);
        }



        public static Qunit operator *(double a, Qunit b)
        {
            return new Qunit(a * b.Value, b.Unit);
        }



        /// <summary>
        /// Unlike the Number overload, the unit is kept here, not inverted.
        /// </summary>
        public static Qunit operator /(double a, Qunit b)
        {
            return new Qunit(a / b.Value, b.Unit);
        }



        public static Qunit operator %(double a, Qunit b)
        {
            return new Qunit(a % b.Value, b.Unit);
        }
        #endregion



        #region Adding/Subtracting/Multiplying/Dividing with Numbers
        public static Qunit operator +(Qunit a, Number b)
        {
            // Number operands contribute their DecimalValue, and the Qunit side keeps its unit.
            return new Qunit(a.Value + b.DecimalValue, a.Unit);
        }
        
        
        
        public static Qunit operator -(Qunit a, Number b)
        {
            return new Qunit(a.Value - b.DecimalValue, a.Unit);
        }



        public static Qunit operator *(Qunit a, Number b)
        {
            return new Qunit(a.Value * b.DecimalValue, a.Unit);
        }



        public static Qunit operator /(Qunit a, Number b)
        {
            return new Qunit(a.Value / b.DecimalValue, a.Unit);
        }



        public static Qunit operator %(Qunit a, Number b)
        {
            return new Qunit(a.Value % b.DecimalValue, a.Unit);
        }



        public static Qunit operator +(Number a, Qunit b)
        {
            return new Qunit(a.DecimalValue + b.Value, b.Unit);
        }



        public static Qunit operator -(Number a, Qunit b)
        {
            return new Qunit(a.DecimalValue - b.Value, b.Unit);
        }



        public static Qunit operator *(Number a, Qunit b)
        {
            return new Qunit(a.DecimalValue * b.Value, b.Unit);
        }



        public static Qunit operator /(Number a, Qunit b)
        {
            // Dividing by a single-name unit quantity divides the values and inverts the unit.
            // Any other quantity divides the values and keeps b's unit as it is.
            if (b.Unit.IsSingleName())
            {
                return new Qunit(a.DecimalValue / b.Value, b.Unit.Invert());
            }
            return new Qunit(a.DecimalValue / b.Value, b.Unit);
        }



        public static Qunit operator %(Number a, Qunit b)
        {
            return new Qunit(a.DecimalValue % b.Value, b.Unit);
        }
        #endregion



        #region Adding/Subtracting/Multiplying/Dividing with Percentages
        /// <summary>
        /// The percentage scales a's own value: with Value 200 and NonPercentValue 0.1, + gives
        /// 220, - gives 180 and * gives 20.
        /// </summary>
        public static Qunit operator +(Qunit a, Percent b)
        {
            return new Qunit(a.Value + (a.Value * b.NonPercentValue), a.Unit);
        }



        public static Qunit operator -(Qunit a, Percent b)
        {
            return new Qunit(a.Value - (a.Value * b.NonPercentValue), a.Unit);
        }



        public static Qunit operator *(Qunit a, Percent b)
        {
            return new Qunit(a.Value * b.NonPercentValue, a.Unit);
        }



        public static Qunit operator /(Qunit a, Percent b)
        {
            return new Qunit(a.Value / b.NonPercentValue, a.Unit);
        }



        /// <summary>
        /// The exponent is a.Value * NonPercentValue, not NonPercentValue alone: Value 2 with
        /// NonPercentValue 0.5 gives 2^1 = 2.
        /// </summary>
        public static Qunit operator ^(Qunit a, Percent b)
        {
            return new Qunit(System.Math.Pow(a.Value, (a.Value * b.NonPercentValue)), a.Unit);
        }



        public static Qunit operator %(Qunit a, Percent b)
        {
            // The divisor is also that share of a.Value.
            return new Qunit(a.Value % (a.Value * b.NonPercentValue), a.Unit);
        }



        /// <summary>
        /// With the percentage on the left, NonPercentValue is combined with b.Value directly,
        /// without scaling by b.
        /// </summary>
        public static Qunit operator +(Percent a, Qunit b)
        {
            return new Qunit(a.NonPercentValue + b.Value, b.Unit);
        }



        public static Qunit operator -(Percent a, Qunit b)
        {
            return new Qunit(a.NonPercentValue - b.Value, b.Unit);
        }



        public static Qunit operator *(Percent a, Qunit b)
        {
            return new Qunit(a.NonPercentValue * b.Value, b.Unit);
        }



        public static Qunit operator /(Percent a, Qunit b)
        {
            return new Qunit(a.NonPercentValue / b.Value, b.Unit);
        }



        public static Qunit operator %(Percent a, Qunit b)
        {
            return new Qunit(a.NonPercentValue % b.Value, b.Unit);
        }
        #endregion



        #region Comparison Operators
        /// <summary>
        /// Ordering is defined only for equal fingerprints and compares SystemValue, so quantities
        /// in different units of one dimension compare by size; other pairs throw
        /// InvalidOperationException.
        /// </summary>
        public static bool operator >(Qunit a, Qunit b)
        {
            if (a.Unit.PhysicalQuantity.Fingerprint == b.Unit.PhysicalQuantity.Fingerprint)
            {
                return a.SystemValue > b.SystemValue;
            }
            else 
            {
                throw new InvalidOperationException("Unit physical quantities are not the same. Cannot be compared in this way");
            }
        }



        public static bool operator <(Qunit a, Qunit b)
        {
            if (a.Unit.PhysicalQuantity.Fingerprint == b.Unit.PhysicalQuantity.Fingerprint)
            {
                return a.SystemValue < b.SystemValue;
            }
            else
            {
                throw new InvalidOperationException("Unit physical quantities are not the same. Cannot be compared in this way");
            }
        }



        public static bool operator >=(Qunit a, Qunit b)
        {
            if (a.Unit.PhysicalQuantity.Fingerprint == b.Unit.PhysicalQuantity.Fingerprint)
            {
                return a.SystemValue >= b.SystemValue;
            }
            else
            {
                throw new InvalidOperationException("Unit physical quantities are not the same. Cannot be compared in this way");
            }
        }



        public static bool operator <=(Qunit a, Qunit b)
        {
            if (a.Unit.PhysicalQuantity.Fingerprint == b.Unit.PhysicalQuantity.Fingerprint)
            {
                return a.SystemValue <= b.SystemValue;
            }
            else
            {
                throw new InvalidOperationException("Unit physical quantities are not the same. Cannot be compared in this way");
            }
        }

        
        
        /// <summary>
        /// Unlike the ordering operators, == does not throw on different fingerprints; it returns
        /// false.
        /// </summary>
        public static bool operator ==(Qunit a, Qunit b)
        {
            return ((a.Unit.PhysicalQuantity.Fingerprint == b.Unit.PhysicalQuantity.Fingerprint) && a.SystemValue == b.SystemValue);
        }



        public static bool operator !=(Qunit a, Qunit b)
        {
            return !(a == b);
        }
        #endregion



        #region Default
        public override bool Equals(object o)
        {
            // Like ==, this compares fingerprints and system values. Anything that is not a Qunit
            // is not equal.
            if (!(o is Qunit))
            {
                return false;
            }
            Qunit other = (Qunit)o;
            return this == other;
        }



        /// <summary>
        /// Hashes SystemValue only. Values that compare equal share a SystemValue and therefore a
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ((double)this.SystemValue).GetHashCode();
        }
        #endregion
    }
}
