using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MathEngine.UnitModule;
using MathEngine.Tools;

namespace MathEngine.DataTypes {
    /// <summary>
    /// A nameable unit of measurement compliant with the ISQ standard. That is, each instance of a Unit will have a consistent system of measurement and a defined numerical scale that allows it to be translated to and from other units that measure the same quantity type.
    /// </summary>
    [Serializable]
    public class Unit {

        #region Constructors

        /// <summary>
        /// Used when defining a new unit.
        /// </summary>
        /// <param name="name">The unit's name. For example, Celcius. If the suffix is not null, it should
        /// be left off the name because it will be prepended automatically.</param>
        /// <param name="physicalQuantity">The physical quanitity the unit represents, for example, "Length" or
        /// "Time." This strict convention of measuring units along discrete dimensions is ISQ compliant.</param>
        /// <param name="scale">Sets the Scale property. The number to multiply a measurement by so the unit measures that
        /// quantity type in terms of the reference unit.</param>
        /// <param name="suffix">The prefix of the unit. Can be null because not all units have prefixes like kilo. The value
        /// is not contained in the name property.</param>
        public Unit(string name, PhysicalQuantity physicalQuantity, double scale = 1, string symbol = null, ScalarSuffix suffix = null, bool caseSensitive = false, UnitDefinitionType unitDefinitionType = UnitDefinitionType.Unspecified)
            : this(name, physicalQuantity, scale, 0, suffix, caseSensitive, symbol, unitDefinitionType) {
        }

        /// <summary>
        /// Full constructor; the overload above forwards here with a shift of 0. Scale already
        /// includes the prefix modifier, so callers pass the unprefixed scale.
        /// </summary>
        public Unit(string name, PhysicalQuantity physicalQuantity, double scale, double shift, ScalarSuffix suffix = null, bool caseSensitive = false, string symbol = null, UnitDefinitionType unitDefinitionType = UnitDefinitionType.Unspecified) {

            NameWithoutPrefixOrExponent = name;

            // Format the name, include the prefix
            Name = suffix != null ? suffix + name : name;
            this.PhysicalQuantity = physicalQuantity;
            if (suffix == null) {
                Scale = scale;
            }
            else {
                // A prefix folds into Scale here, so a prefixed unit with scale 1 is not a
                // reference unit (for example a modifier of 1000 gives Scale 1000).
                Scale = scale * suffix.Modifier;
            }

            Shift = shift;
            Prefix = suffix;
            // Every unit built here starts with its own empty system list; callers add systems
            // afterwards.
            UnitSystem = new List<UnitSystem>();

            IsNamedUnit = QuantityTool.IsNamedUnit(name);

            this.UnitDefinitionType = unitDefinitionType;


            CaseSensitive = caseSensitive;
            PrefixNotation = false;

            Symbol = symbol;
        }


        /// <summary>
        /// Builds a new unit based on the prexisting unit u.
        /// </summary>
        public Unit(Unit u, ScalarSuffix suffix) {
            // The source unit's full Name, prefix included, becomes the base name, so ToString
            // shows the new prefix followed by the old prefixed name.
            NameWithoutPrefixOrExponent = u.Name;

            // Format the name, include the prefix
            Name = suffix != null ? suffix + u.Name : u.Name;
            PhysicalQuantity = u.PhysicalQuantity;
            if (suffix == null) {
                Scale = u.Scale;
            }
            else {
                Scale = u.Scale * suffix.Modifier;
            }

            Shift = u.Shift;
            Prefix = suffix;
            // The list is shared with u, not copied, so adding a system to either unit changes
            // both.
            this.UnitSystem = u.UnitSystem;
            IsNamedUnit = u.IsNamedUnit;

            UnitDefinitionType = u.UnitDefinitionType;


            this.CaseSensitive = u.CaseSensitive;
            this.PrefixNotation = u.PrefixNotation;
            Symbol = u.Symbol;
        }

        #endregion Constructors

        #region Properties

        public bool Is_SI_Unit() {
            foreach (UnitSystem us in UnitSystem) {
                if (us == MathEngine.UnitSystem.SystemInternational) return true;
            }
            return false;
        }

        /// <summary>
        /// Indicates if the unit is the reference unit used to measure the physical quantity type.
        /// </summary>
        public bool Is_Reference_Unit() {
            // Exact floating-point comparison; a scale that only rounds to 1 does not count.
            return Scale == 1;
        }

        public string GetQuantityType() {
            return PhysicalQuantity.Name;
        }

        /// <summary>
        /// Combines scales and fingerprints, then builds a name from the operand names; the result
        /// is marked Compound.
        /// </summary>
        public static Unit MultiplyOrDivide(Unit a, Unit b, TheOP op) {
            // Generate the new scale factor:
            double scale = QuantityTool.GenerateNewConversionFactor(a.Scale, b.Scale, op);

            // Generate the new fingerprint:
            PhysicalQuantity fingerPrint = QuantityTool.FingerprintAnalysis(a.PhysicalQuantity.Fingerprint, b.PhysicalQuantity.Fingerprint, op);

            // Formulate the name of the new output unit. This is done by checking for exponent strings, adding them if need be:
            string outputName = "";
            Unit rUnit, default_unit;
            // If the fingerprint is exactly the same minus for a single slot and a unit is multiplied by one of the same dimension, this signals an exponent:
            if (op == TheOP.Multiplication && a.PhysicalQuantity.Fingerprint == b.PhysicalQuantity.Fingerprint && UnitFingerprint.Exact_Same_Single_Dimension_Slot(a.PhysicalQuantity.Fingerprint, b.PhysicalQuantity.Fingerprint)) {
                // Same single dimension on both sides: b is replaced by a, so the SI check below
                // looks only at a and the name uses a's name with a raised superscript.
                b = a;

                // There is already a superscript, so increase it by 1
                char[] originalName = a.Name.ToCharArray();
                // Reads the last character of Name, so an empty name throws here.
                if (SymbolTool.IsNumberSuperscript(originalName[originalName.Length - 1])) {
                    outputName = SymbolTool.IncreaseSuperscriptByOne(originalName);
                }
                else //  Otherwise, add a superscript 2 to the name:
                    outputName = string.Format("{0}{1}", a.ToString(), "²");
            }
            else {
                outputName = op == TheOP.Multiplication ? string.Format("{0}*{1}", a.ToString(), b.ToString()) : string.Format("{0}/{1}", a.ToString(), b.ToString());
            }
            rUnit = new Unit(outputName, fingerPrint, scale, unitDefinitionType: UnitDefinitionType.Compound);

            // Figure out if the SI designation should be added for SI_% units (kg*kg)
            if (a.Is_SI_Unit() && b.Is_SI_Unit()) {
                // Marks the result with the SI preference, not SystemInternational, so Is_SI_Unit
                // on the result returns false.
                rUnit.UnitSystem.Add(MathEngine.UnitSystem.SystemInternationalUnitPreference);
            }


            default_unit = null;
            // Only a scale-1 result with a known quantity name may be swapped for that quantity's
            // default unit.
            if (QuantityTool.DoSimplifyOutputUnitName && rUnit.Scale == 1 && rUnit.PhysicalQuantity.Name != null) {
                default_unit = QuantityTool.QList.GetDefaultUnit(rUnit.PhysicalQuantity.Name);
                string[] testArr = Regex.Split(rUnit.ToString(), "\\*|/");
                string[] testArr1 = Regex.Split(default_unit.ToString(), "\\*|/");
                // The default unit replaces the built one only when its name splits into fewer '*'
                // or '/' parts.
                if (testArr1.Length < testArr.Length) {
                    rUnit = default_unit;
                }
            }
            return rUnit;
        }

        // Abstract multiplication for units
        public static Unit Multiply(Unit a, Unit b) {
            return MultiplyOrDivide(a, b, TheOP.Multiplication);
        }

        public static Unit Divide(Unit a, Unit b) {
            return MultiplyOrDivide(a, b, TheOP.Division);
        }
        /// <summary>
        /// Each name segment gets its exponent multiplied by the given one; a segment with no
        /// superscript gets the exponent itself, so "m*s" squared becomes "m²*s²".
        /// </summary>
        public static Unit Exponentiate(Unit u, int exponent) {
            PhysicalQuantity q;
            string newExponentSuperscript, outputName = "", dimension, operation;
            double decimalValue;


            decimalValue = QuantityTool.GenerateNewConversionFactor(u.Scale, exponent);
            q = QuantityTool.FingerprintAnalysis(u.PhysicalQuantity.Fingerprint, exponent);

            // The capturing group keeps the operators and superscripts as separate entries, so the
            // array alternates name, optional superscript, optional operator.
            string[] str = Regex.Split(u.ToString(), "(\\*|/|⁻?[¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹])");
            str = str.RemoveEmptySlots();


            for (int i = 0; i < str.Length; i++) {
                dimension = str[i];
                newExponentSuperscript = "";

                // Moves past the name segment; the index then points at a superscript, an operator
                // or the end.
                i++;

                // Check for an exponent superscript:
                if (i != str.Length && Regex.Match(str[i], "⁻?[¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹]").Success) {
                    int oldExponentValue = QuantityTool.ConvertSuperscripToInt(str[i]);

                    newExponentSuperscript = QuantityTool.ConvertIntToSuperscript(exponent * oldExponentValue);
                    i++;
                }
                else {
                    newExponentSuperscript = QuantityTool.ConvertIntToSuperscript(exponent);
                }

                if (i != str.Length) {
                    operation = str[i];
                }
                else {
                    operation = "";
                }
                outputName += string.Format("{0}{1}{2}", dimension, newExponentSuperscript, operation);
            }
            Unit rUnit = new Unit(outputName, q, decimalValue, unitDefinitionType: UnitDefinitionType.Compound);
            if (u.Is_SI_Unit()) {
                rUnit.UnitSystem.Add(MathEngine.UnitSystem.SystemInternationalUnitPreference);
            }
            return rUnit;
        }

        public static Unit Invert(Unit u) {
            PhysicalQuantity physicalQuantity;
            string name;
            double scale;

            // Negating every slot of the fingerprint gives the inverse dimension.
            physicalQuantity = QuantityTool.FingerprintAnalysis(u.PhysicalQuantity.Fingerprint * -1);

            scale = 1 / u.Scale;


            name = "";
            string[] str = Regex.Split(u.ToString(), "(\\*|/|⁻?[¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹])");
            str = str.RemoveEmptySlots();


             for(int i = 0; i < str.Length; i++) {
                string dimension = str[i];
                string exponent = "";
                string operation = "";

                i++;

                // Check for an exponent superscript:
                if (i != str.Length && Regex.Match(str[i], "⁻?[¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹]").Success) {
                    exponent = QuantityTool.InvertSuperscript(str[i]);

                    i++;
                }
                else
                    exponent = "⁻¹";

                if (i != str.Length)
                    operation = str[i];
                name += string.Format("{0}{1}{2}", dimension, exponent, operation);


            }

            // Passes u.Symbol as the symbol of the inverted unit.
            return new Unit(name, physicalQuantity, scale, u.Symbol, unitDefinitionType: UnitDefinitionType.Compound);

        }
        public Unit Invert() {
            return Invert(this);
        }

        public bool IsSingleDimension() {
            return PhysicalQuantity.Fingerprint.IsSingleDimension();
        }

        /// <summary>
        /// Indicates whether the name is like meter**2 or ft/(s**3).
        /// Used for naming.
        /// </summary>
        public bool IsSingleName() {
            string[] str;
            // A single segment means the name has no '*' or '/'.
            str = Regex.Split(Name, "\\*|/");
            return str.Length == 1;
        }
        public override string ToString() {
            if (Prefix == null)
                return string.Format(NameWithoutPrefixOrExponent);
            else
                return string.Format("{0}{1}", Prefix, NameWithoutPrefixOrExponent);
        }
        #endregion

        #region Read-only fields

        /// <summary>
        /// The unit's name. The name will not be formatted (e.g. both "m2" and "m**2" are valid names for "square meters").
        /// </summary>
        public readonly string Name;
        /// <summary>
        /// Most of the time Name is the correct identifier. However, if
        /// the system is parsing something like kWh*J/kN, the lexer
        /// needs to be aware that "kWh" is the unit that needs to be
        /// queried.
        /// </summary>
        public readonly string NameWithoutPrefixOrExponent;
        /// <summary>
        /// The physical quantity, for example "Length" or "Time", that a Unit measures. This property allows arithmetic with accordance to dimensional analysis.
        /// </summary>
        public readonly PhysicalQuantity PhysicalQuantity;
        /// <summary>
        /// The number to multiply a measurement by so the unit measures that quantity type in terms of the reference unit.
        /// </summary>
        public readonly double Scale;
        public readonly double Shift;
        public ScalarSuffix Prefix; // The prefix on the unit, for example "centi" or "yotta". The value will be null if there is no prefix.
        public List<UnitSystem> UnitSystem; // The system of measurement, for example "International System" or "US Customary System."
        public bool IsNamedUnit;
        private readonly UnitDefinitionType UnitDefinitionType;
        

        public bool CaseSensitive;
        public bool PrefixNotation;
        public string Symbol;
        #endregion Fields

    }
    [Serializable]
    public struct UnitFingerprint {

        // Values store the exponents of the base dimensions: the 7 of the ISQ (https://en.wikipedia.org/wiki/International_System_of_Quantities) plus money, angle, solid angle and information.

        public readonly int[] Values;
        /// <summary>
        /// Every Values array must have this many slots, in the order of StandardSystem.
        /// </summary>
        public const int Count = 11;



        /// <summary>
        /// Slot i of a fingerprint is named by entry i here; the order must match Values and the
        /// named constructors.
        /// </summary>
        public static string[] StandardSystem = {"kg","m","s","A","K","mol","cd","USD","rad", "steradian", "bit"};
        public UnitFingerprint(int[] values) {
            // Any length other than Count is rejected; the array is kept, not copied.
            if (values.Length != Count) {
                throw new Exception("UnirFingerprint Constructor: Incorrect array size.");
            }
            Values = values;
            var sb = new System.Text.StringBuilder();
            foreach (var value in values) {
                sb.Append(value.ToString());
            }
        }

        public UnitFingerprint(int mass, int length,int time, int electric_current,int temperature,int amount_of_substance,int luminous_intensity,int money,int angle, int solid_angle, int information ) {
            // Argument order sets the slot order and must match StandardSystem.
            Values = new []{mass,length,time,electric_current,temperature,amount_of_substance,luminous_intensity, money, angle, solid_angle, information};
        }
        public UnitFingerprint(string mass, string length, string time, string electric_current, string temperature, string amount_of_substance, string luminous_intensity, string money, string angle, string solid_angle, string information) {
            // int.Parse throws on a null or non-numeric argument.
            Values = new [] { int.Parse(mass), int.Parse(length), int.Parse(time), int.Parse(electric_current), int.Parse(temperature),int.Parse(amount_of_substance),int.Parse(luminous_intensity), int.Parse(money), int.Parse(angle), int.Parse(solid_angle), int.Parse(information) };
        }

        /// <summary>
        /// Returns a string that expresses the quantity type as a combination of its base quantities.
        /// </summary>
        public static string AsBaseDimensions(int[] values) {
            List<string> positive = new List<string>();
            List<string> negative = new List<string>();

            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < values.Length; i++)
                if (values[i] > 0)
                    positive.Add(string.Format("{0}{1}", StandardSystem[i], values[i]));
            for (int i = 0; i < values.Length; i++)
                if (values[i] < 0)
                    negative.Add(string.Format("{0}{1}", StandardSystem[i], values[i]));

            for (int i = 0; i < positive.Count; i++) {
                sb.Append(positive[i]);
                if (i < positive.Count - 1)
                    sb.Append("*");
            }
            for (int i = 0; i < negative.Count; i++) {
                sb.Append(negative[i]);
                if (i < negative.Count - 1)
                    sb.Append("/");
            }

            return sb.ToString();
        }
        public bool IsSingleDimension() {
            int count = 0;
            foreach (int I in Values) {
                if (I != 0) count++;
            }
            return (count == 1) ? true : false;
        }

        /// <summary>
        /// True only when all slots are zero.
        /// </summary>
        public bool IsDimensionaless() {
            int count = 0;
            foreach (int I in Values) {
                if (I != 0) count++;
            }
            return (count == 0) ? true : false;
        }
        public static PhysicalQuantity Exponentiate(PhysicalQuantity q, int exponent) {
            string name = q.Name;
            PhysicalQuantity pq = QuantityTool.FingerprintAnalysis(q.Fingerprint, exponent);
            // When the analysis finds no name for the result, the original quantity name is used
            // before the superscripts are added.
            if(pq.Name == null ) {
                pq.Name = name;
            }
            string name_of_result = "";
            string[] str = Regex.Split(pq.ToString(), "(\\*|/|⁻?[¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹])");
            str = str.RemoveEmptySlots();


            for (int i = 0; i < str.Length; i++) {
                string dimension = str[i];
                string newExponentSuperscript = "";

                i++;

                // Check for an exponent superscript:
                if (i != str.Length && Regex.Match(str[i], "⁻?[¹|²|³|⁴|⁵|⁶|⁷|⁸|⁹]").Success) {
                    int oldExponentValue = QuantityTool.ConvertSuperscripToInt(str[i]);

                    newExponentSuperscript = QuantityTool.ConvertIntToSuperscript(exponent * oldExponentValue);
                    i++;
                }
                else {
                    newExponentSuperscript = QuantityTool.ConvertIntToSuperscript(exponent);
                }

                string operation = "";
                if (i != str.Length)
                    operation = str[i];
                name_of_result += string.Format("{0}{1}{2}", dimension, newExponentSuperscript, operation);

            }
            return new PhysicalQuantity(name_of_result, pq.Fingerprint);
        }
        public static PhysicalQuantity Exponentiate_DoNotAddSuperscript(PhysicalQuantity q, int exponent) {
            PhysicalQuantity pq = QuantityTool.FingerprintAnalysis(q.Fingerprint, exponent);
            return new PhysicalQuantity(pq.Name, pq.Fingerprint);
        }

        #region Operators
        /// <summary>
        /// Multiply two fingerprints. Allows arithmetic to dimensional analysis.
        /// </summary>
        public static UnitFingerprint operator *(UnitFingerprint a, UnitFingerprint b) {
            // Multiplying units adds exponents per slot; dividing subtracts them.
            int[] result = new int[Count];
            for(int i = 0; i < Count; i++) {
                result[i] = a.Values[i] + b.Values[i];
            }
            return new UnitFingerprint(result);
        }
        /// <summary>
        /// Divide two fingerprints. Allows arithmetic to dimensional analysis.
        /// </summary>
        public static UnitFingerprint operator /(UnitFingerprint a, UnitFingerprint b) {
            int[] result = new int[Count];
            for (int i = 0; i < Count; i++) {
                result[i] = a.Values[i] - b.Values[i];
            }
            return new UnitFingerprint(result);
        }
        public static UnitFingerprint operator *(UnitFingerprint a, int b) {
            int[] result = new int[Count];
            for (int i = 0; i < Count; i++) {
                result[i] = a.Values[i] * b;
            }
            return new UnitFingerprint(result);
        }
        /// <summary>
        /// Starts from the all-zero fingerprint; exponent 0 returns all zeros and a negative
        /// exponent divides repeatedly, so f^-2 gives -2 times every slot.
        /// </summary>
        public static UnitFingerprint operator ^(UnitFingerprint f, int exponent) {
            UnitFingerprint result = new UnitFingerprint(new int[Count]);
            if (exponent >= 1) {
                for (int i = 1; i <= exponent; i++)
                    result *= f;
            }
            else if (exponent < 1) {
                for (int i = 0; i > exponent; i--)
                    result /= f;
            }
            return result;
        }
        public static bool Exact_Same_Single_Dimension_Slot(UnitFingerprint a, UnitFingerprint b) {
            // "Single dimension slot" means that both a and b can be represented as a vector containing all zeros except for one slot.
            // "The exact same single dimension slot" means two single-dimension slot vectors that only have values in the same slot.

            // Required for Squaring/Cubed units

            if (!a.IsSingleDimension()) return false;
            if (!b.IsSingleDimension()) return false;


            // Both inputs are single-dimension, so a nonzero slot in a that is zero in b means
            // they use different slots.
            for (int i = 0; i < Count; i++){
                if (a.Values[i] != 0 && b.Values[i] == 0) {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Compares slot by slot over a's length; both arrays are assumed to hold Count values.
        /// </summary>
        public static bool operator ==(UnitFingerprint a, UnitFingerprint b) {
            for (int i = 0; i < a.Values.Length; i++) {
                if (a.Values[i] != b.Values[i]) {
                    return false;
                }
            }
            return true;
        }
        public static bool operator !=(UnitFingerprint a, UnitFingerprint b) {
            int i = 0;
            for (int j = 0; j < a.Values.Length; j++) {
                if (a.Values[j] == b.Values[j]) {
                    i++;
                }

            }
            return i == a.Values.Length ? false : true;
        }
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            foreach (var value in Values) {
                sb.AppendLine(value.ToString());
            }
            return sb.ToString();
        }
        public override bool Equals(object obj) {
            // The cast throws for an object that is not a UnitFingerprint.
            UnitFingerprint u = (UnitFingerprint)obj;
            return this == u;
        }
        public override int GetHashCode() {
            if (Values == null) return 0;
            unchecked {
                int hash = 17;
                foreach (int v in Values) {
                    hash = hash * 31 + v;
                }
                return hash;
            }
        }




        #endregion

    }
}
