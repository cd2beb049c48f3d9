/*
 * Maps between units and physical quantities in both directions. UnitFromQuantityType asks
 * QuantityTool.QList for the default unit of a quantity's fingerprint. QuantityTypeFromUnit reads
 * the PhysicalQuantity stored on a Unit or on a Qunit's unit. WhatIs forwards to whichever of the
 * two matches its argument type.
 */
using System;
using MathEngine.DataTypes;
using MathEngine.UnitModule;

namespace MathEngine.Functions
{
    [Serializable]
    public class UnitFromQuantityType : Function, IPhysicalQuantityUnaryFunction
    {
        public UnitFromQuantityType() : base(14, ParamAmount.Zero, ReturnType.Unit,
            FunctionName.Undefined)
        {
        }

        public Unit Process(PhysicalQuantity x)
        {
            return Proc(x);
        }

        public static Unit Proc(PhysicalQuantity x)
        {
            // Only the fingerprint is passed, so the quantity's name plays no part in choosing the
            // unit.
            return QuantityTool.QList.GetDefaultUnit(x.Fingerprint);
        }
    }

    [Serializable]
    public class QuantityTypeFromUnit : Function, IUnitUnaryFunction
    {
        public QuantityTypeFromUnit() : base(14, ParamAmount.Zero, ReturnType.PhysicalQuantity,
            FunctionName.Undefined)
        {
        }

        public PhysicalQuantity Process(Unit x)
        {
            return Proc(x);
        }

        public PhysicalQuantity Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// Given a Unit, give the quantity type.
        /// </summary>
        public static PhysicalQuantity Proc(Unit x)
        {
            return x.PhysicalQuantity;
        }

        public static PhysicalQuantity Proc(Qunit x)
        {
            // The Qunit's numeric value is ignored; only its unit matters.
            return x.Unit.PhysicalQuantity;
        }
    }

    [Serializable]
    public class WhatIs : Function
    {
        /// <summary>
        /// Passes FunctionName.WhatIs to the base, where the other two classes pass Undefined.
        /// </summary>
        public WhatIs() : base(14, ParamAmount.Zero, ReturnType.Number, FunctionName.WhatIs)
        {
        }

        public PhysicalQuantity Process(Unit x)
        {
            return Proc(x);
        }

        public PhysicalQuantity Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// Overload resolution on the static argument type picks the direction: a unit or Qunit
        /// gives a quantity, and a quantity gives a unit.
        /// </summary>
        public Unit Process(PhysicalQuantity x)
        {
            return Proc(x);
        }

        public static PhysicalQuantity Proc(Unit x)
        {
            return QuantityTypeFromUnit.Proc(x);
        }

        public static PhysicalQuantity Proc(Qunit x)
        {
            return QuantityTypeFromUnit.Proc(x);
        }

        public static Unit Proc(PhysicalQuantity x)
        {
            return UnitFromQuantityType.Proc(x);
        }

    }

}
