/*
 * A dictionary token naming a physical quantity type, classed QuantityType/QunitType, that keeps
 * the PhysicalQuantity it names.
 */
using MathEngine.DataTypes;

namespace MathEngine.Tokens.DictionaryTokens
{
    [System.Serializable]
    public class PhysicalQuantityToken : NamedToken
    {
        public PhysicalQuantity PhysicalQuantity { get; private set; }

        public PhysicalQuantityToken(string name, PhysicalQuantity physicalQuantity, bool caseSensitive = false, bool immediatelyTokenize = false, bool favorPreviousMatches = false)
            : base(name, MajorType.QuantityType, MinorType.QunitType, SpecificType.PhysicalQuantityType, caseSensitive, immediatelyTokenize, favorPreviousMatches)
        {
            PhysicalQuantity = physicalQuantity;
        }

        /// <summary>
        /// Takes the name from the quantity itself and leaves case sensitivity and both matching
        /// flags at false.
        /// </summary>
        public PhysicalQuantityToken(PhysicalQuantity pq)
            : base(pq.Name, MajorType.QuantityType, MinorType.QunitType, SpecificType.PhysicalQuantityType) 
        {
            PhysicalQuantity = pq;
        }
    }
}
