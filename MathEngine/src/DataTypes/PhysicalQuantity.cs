using System;

namespace MathEngine.DataTypes
{
    /// <summary>
    /// A representation of a unit's physical quantity (e.g. energy, mass, power...).
    /// Stores the name of a Physical Quantity and its Unit Fingerprint.
    /// </summary>
    [Serializable]
    public class PhysicalQuantity
    {
        /// <summary>
        /// Name is only used for display and name checks. Fingerprint decides dimensional equality
        /// and comparison in Qunit.
        /// </summary>
        public string Name;
        public UnitFingerprint Fingerprint;



        public PhysicalQuantity()
        {

        }



        public PhysicalQuantity(string name, UnitFingerprint fingerprint)
        {
            this.Name        = name;
            this.Fingerprint = fingerprint;
        }



        /// <summary>
        /// Name stays null here, so ToString returns null and name-based checks such as the money
        /// test will not match.
        /// </summary>
        public PhysicalQuantity(UnitFingerprint fingerprint)
        {
            this.Fingerprint = fingerprint;
        }



        public override string ToString()
        {
            return this.Name;
        }
    }
}
