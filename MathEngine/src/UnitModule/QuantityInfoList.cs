using MathEngine.DataTypes;
using System.Collections.Generic;

namespace MathEngine.UnitModule
{
    /// <summary>
    /// List of physical quantities and their associated units. Enables us to convert quickly from one system of units to another.
    /// </summary>
    public class QuantityInfoList : List<QuantityInfo>
    {
        public QuantityInfo GetQuantityAndUnitInfo(string physical_quantity_name)
        {
            // Underscores and spaces are dropped and case is ignored, so "electric_charge" and the
            // custom data editors' "ElectricCharge" match "Electric Charge". The first match wins,
            // and a null name throws.
            foreach (var ql in this) { if (physical_quantity_name.ToLower().Replace("_", "").Replace(" ", "") == ql.PhysicalQuantity.Name.ToLower().Replace(" ", "")) { return ql; } }
            return null;
        }
        public QuantityInfo GetQuantityAndUnitInfo(UnitFingerprint fingerprint)
        {
            // The first quantity whose fingerprint equals the given one wins, so quantities
            // sharing a fingerprint resolve to whichever comes first.
            foreach (var ql in this) { if (fingerprint == ql.PhysicalQuantity.Fingerprint) { return ql; } }
            return null;
        }
        /// <summary>
        /// These lookups return null both when no entry matches and when the matched entry has no
        /// such unit.
        /// </summary>
        public PhysicalQuantity GetPhysicalQuantity(string physical_quantity_name) { return GetQuantityAndUnitInfo(physical_quantity_name)?.PhysicalQuantity; }
        public PhysicalQuantity GetPhysicalQuantity(UnitFingerprint fingerprint) { return GetQuantityAndUnitInfo(fingerprint)?.PhysicalQuantity; }
        public Unit GetDefaultUnit(string physical_quantity_name) { return GetQuantityAndUnitInfo(physical_quantity_name)?.Unit_Default; }
        public Unit GetDefaultUnit(UnitFingerprint fingerprint) { return GetQuantityAndUnitInfo(fingerprint)?.Unit_Default; }
        public Unit GetSIUnit(string physical_quantity_name) { return GetQuantityAndUnitInfo(physical_quantity_name)?.Unit_SI; }
        public Unit GetSIUnit(UnitFingerprint fingerprint) { return GetQuantityAndUnitInfo(fingerprint)?.Unit_SI; }
        public List<string> GetAllPhysicalQuantityNames()
        {
            List<string> names = new List<string>();
            foreach (var ql in this) { names.Add(ql.PhysicalQuantity.Name); }

            return names;
        }
        public List<string> GetAllReferenceUnitNames()
        {
            List<string> names = new List<string>();
            // Any entry without a default unit throws here.
            foreach (var ql in this) { names.Add(ql.Unit_Default.Name); }

            return names;
        }
    }
}
