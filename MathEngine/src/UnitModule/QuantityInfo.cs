using MathEngine.DataTypes;

namespace MathEngine.UnitModule
{
    /// <summary>
    /// A class for storing reference information for a given physical quantity. 
    /// </summary>
    public class QuantityInfo
    {
        /// <summary>
        /// A physical quantity. e.g force
        /// </summary>
        public PhysicalQuantity PhysicalQuantity;


        /// <summary>
        /// The differing 'reference' units for different locales. e.g. lb for US locale, N for UK
        /// </summary>
        public Unit Unit_Default;

        /// <summary>
        /// The 'reference' unit for the system of units (international system of units, standard units etc.)
        /// </summary>
        public Unit Unit_SI;
        /// <summary>
        /// An empty constructor leaves every field null, and ToString then throws.
        /// </summary>
        public QuantityInfo() {}
        public QuantityInfo(PhysicalQuantity physicalQuantity, Unit unit_default, Unit unit_SI)
        {
            PhysicalQuantity = physicalQuantity;
            Unit_Default = unit_default;
            Unit_SI = unit_SI;
        }
        /// <summary>
        /// Without an SI unit, Unit_SI stays null and GetSIUnit returns null for this quantity.
        /// </summary>
        public QuantityInfo(PhysicalQuantity physicalQuantity, Unit unit_default)
        {
            PhysicalQuantity = physicalQuantity;
            Unit_Default = unit_default;
        }
        public QuantityInfo(PhysicalQuantity physicalQuantity)
        {
            PhysicalQuantity = physicalQuantity;
        }
        /// <summary>
        /// Throws when Unit_Default is null.
        /// </summary>
        public override string ToString() { return $"{PhysicalQuantity.Name} ({Unit_Default.Name})"; }


    }
}
