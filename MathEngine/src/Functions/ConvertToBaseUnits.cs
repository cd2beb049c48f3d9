/*
 * Spells out a quantity's dimensions as a product of base units. Process walks the fingerprint's
 * Values array of integer powers, maps each non-zero index to a short symbol, adds a superscript
 * from QuantityTool for powers other than 1 and joins the terms with "*". The two lookup methods
 * give long and short names for indices 0 to 10 and throw a plain Exception for any other index.
 */
using System;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using MathEngine.UnitModule;

namespace MathEngine.Functions
{
    [Serializable]
    public static class ConvertToBaseUnits
    {
        public static string Process(Qunit u)
        {
            var s = "";
            var f = u.Unit.PhysicalQuantity.Fingerprint;
            var count = 0;
            for (var i = 0; i < f.Values.Length; i++)
            {
                var power = f.Values[i];
                // Zero powers are skipped, so a fingerprint with no non-zero power gives an empty
                // string.
                if (power == 0) continue;
                count++;
                var superscript = "";
                if (power != 1)
                {
                    superscript = QuantityTool.ConvertIntToSuperscript(power);
                }

                var symbol = GetSIBaseUnitByFingerprintIndex_Short(i);
                // count is the number of terms written so far, so "*" goes only between terms;
                // e.g. powers 1, 2, -2 at indices 0, 1, 2 give kg, then *m and *s, each of the
                // last two followed by its superscript.
                if (count == 1)
                    s += $"{symbol}{superscript}";
                else
                {
                    s += $"*{symbol}{superscript}";
                }
            }

            return s;
        }

        public static string GetSIBaseUnitByFingerprintIndex_Long(int i)
        {
            switch (i)
            {
                case 0:
                    return "kilogram";
                case 1:
                    return "meter";
                case 2:
                    return "second";
                case 3:
                    return "ampere";
                case 4:
                    return "Kelvin";
                case 5:
                    return "mole";
                case 6:
                    return "candela";
                case 7:
                    return "dollar";
                case 8:
                    return "radian";
                case 9:
                    return "steradian";
                case 10:
                    return "bit";
            }

            // Process passes every index of Values here, so a non-zero power past index 10 reaches
            // this throw.
            throw new Exception("GetSIBaseUnitByFingerprintIndex: Out of index.");
        }

        public static string GetSIBaseUnitByFingerprintIndex_Short(int i)
        {
            switch (i)
            {
                case 0:
                    return "kg";
                case 1:
                    return "m";
                case 2:
                    return "s";
                case 3:
                    return "A";
                case 4:
                    return "K";
                case 5:
                    return "mol";
                case 6:
                    return "cd";
                case 7:
                    return "dollar";
                case 8:
                    return "rad";
                case 9:
                    return "sr";
                case 10:
                    return "bit";
            }

            throw new Exception("GetSIBaseUnitByFingerprintIndex: Out of index.");
        }
    }
}
