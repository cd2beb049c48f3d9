/*
 * A dictionary token for a unit that wraps a Unit object and prints as that unit. Constructors
 * either take a ready Unit or build one from a name, quantity and scale.
 */
using MathEngine.DataTypes;
using System;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class UnitToken : NamedToken
    {
        public Unit Unit;
        
        public UnitToken(Unit unit, SpecificType type = SpecificType.Unit) 
            : base(unit.Name, MajorType.Unit, MinorType.Unit, type, unit.CaseSensitive)
        {
            this.Unit = unit;
        }

        public UnitToken(string name, PhysicalQuantity physicalQuantity, double conversionScale, SpecificType type, bool caseSensitive = false) 
          : base(name, MajorType.Unit, MinorType.Unit, type, caseSensitive)
        {
            Unit = new Unit(name, physicalQuantity, conversionScale, null, null, caseSensitive);
        }

        /// <summary>
        /// The dictionary name is the prefix name joined to the unit name, so k and m give km,
        /// while the Unit is built from the bare name plus the prefix. A null prefix throws.
        /// </summary>
        public UnitToken(string name, PhysicalQuantity physicalQuanity, double conversionScale, SpecificType type, ScalarSuffix prefix, bool caseSensitive = false) 
            : base(prefix.Name+name, MajorType.Unit, MinorType.Unit, type, caseSensitive)
        {
            Unit = new Unit(name, physicalQuanity, conversionScale, null, prefix, caseSensitive);
        }

        public override string ToString()
        {
            return Unit.ToString();
        }
    }
}
