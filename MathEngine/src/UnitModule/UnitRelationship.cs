using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MathEngine.DataTypes;
using MathEngine.UnitModule;

namespace MathEngine.UnitModule
{
    /// <summary>
    /// Byte-sized classification of how two units relate; SameQty holds Same's value 0, so the two
    /// compare equal.
    /// </summary>
    public enum UnitRelationship : byte
    {
        Same = 0,
        Different = 1,
        MassAndEnergy = 2,    // 与c联系的质量
        EnergyAndMass = 3,
        SameQty = Same,
    }
}
