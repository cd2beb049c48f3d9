/*
 * Holds the data kept for one chemical element: an Atom carries fixed identity fields plus
 * optional melting and boiling points and a Density, which formats itself for display.
 */
namespace PeriodicTable.Code {

    internal class Atom {
        public readonly int Number;
        public readonly string Name, Symbol;
        public readonly double AtomicMass;
        public readonly ElementGroup Group;
        public readonly string ElectronShells;
        public double? MeltingPoint = null, BoilingPoint = null;
        public Density Density;

        /// <summary>
        /// Short form for elements without physical data: both points stay null and Density is the
        /// struct's zero value, whose Value is null, so its ToString gives an empty string.
        /// </summary>
        public Atom(int number, string name, string symbol, double atomicMass, ElementGroup group, string electronShells) {
            Number = number;
            Name = name;
            Symbol = symbol;
            AtomicMass = atomicMass;
            Group = group;
            ElectronShells = electronShells;
            MeltingPoint = null;
            BoilingPoint = null;
            Density = new Density();
        }

        public Atom(int number, string name, string symbol, double atomicMass, ElementGroup group, string electronShells,
            double? meltingPoint, double? boilingPoint, Density density) {
            Number = number;
            Name = name;
            Symbol = symbol;
            AtomicMass = atomicMass;
            Group = group;
            ElectronShells = electronShells;
            MeltingPoint = meltingPoint;
            BoilingPoint = boilingPoint;
            Density = density;
        }

        /// <summary>
        /// Only the name is returned, so anything that shows an Atom through ToString shows just,
        /// for example, "Iron".
        /// </summary>
        public override string ToString() {
            return $"{Name}";
        }
    }

    internal struct Density {
        public readonly double? Value;
        public readonly double? Temperature;
        public readonly string ExtraInfo;

        /// <summary>
        /// ExtraInfo never appears in the output; with Value 7.87 and Temperature null the result
        /// is "7.87 g/cm³", and with Temperature 293 it is "7.87 g/cm³ (293K)".
        /// </summary>
        public override string ToString() {
            if (Value == null) {
                return string.Empty;
            }

            if (Temperature == null) {
                return $"{Value} g/cm³";
            }

            return $"{Value} g/cm³ ({Temperature}K)";
        }

        public Density(double? value = null, double? temperature = null, string extraInfo = "") {
            Value = value;
            Temperature = temperature;
            ExtraInfo = extraInfo;
        }

    }
}
