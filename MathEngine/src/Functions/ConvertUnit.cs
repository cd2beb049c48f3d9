/*
 * Converts a Qunit to another unit through its system value. Proc asks QuantityTool how the two
 * quantity names relate. For the same quantity it divides by the target scale and adds the target
 * shift. For the mass/energy relationships it multiplies or divides by c² with c = 2.99792458e8,
 * and a Different relationship throws. The remaining methods are standalone scale and shift
 * formulas and a compatibility check that throws UnitException.
 */
using System;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using MathEngine.UnitModule;

namespace MathEngine.Functions
{
    [Serializable]
    public class ConvertUnit : Function
    {
        public ConvertUnit() : base(14, ParamAmount.Binary, ReturnType.Number, FunctionName.Undefined)
        {
        }

        public Qunit Process(Qunit a, Unit b)
        {
            return Proc(a, b);
        }

        public Qunit Process(Qunit a, Qunit b)
        {
            return Proc(a, b);
        }

        public static Qunit Proc(Qunit from, Unit to)
        {
            double value = 0;

            //If the quantities are the same, do a normal conversion. Otherwise, we need to use Emat = mc^2.
            var check = QuantityTool.CheckUnitRelationship(from.Unit.PhysicalQuantity.Name, to.PhysicalQuantity.Name);
            // For the same quantity, system value 300 with target scale 1 and shift -273.15 yields
            // 26.85; the mass and energy branches pass shift 0, so there the target shift is
            // ignored.
            if (check == UnitRelationship.SameQty)
                value = ConvertSystemValueToX(from.SystemValue, to.Scale, to.Shift);
            else if (check == UnitRelationship.MassAndEnergy)
                value = ConvertSystemValueToX(from.SystemValue * (Number) Math.Pow(2.99792458e8, 2), to.Scale, 0);
            else if (check == UnitRelationship.EnergyAndMass)
                value = ConvertSystemValueToX(from.SystemValue / (Number) Math.Pow(2.99792458e8, 2), to.Scale, 0);
            else if (check == UnitRelationship.Different) throw new Exception("Qunit: Units cannot be added/subtracted/converted.");

            value = Round.FixRoundingError2(value, 12);
            return new Qunit((Number) value, to);
        }

        public static Qunit Proc(Qunit from, Qunit to)
        {
            return Proc(from, to.Unit);
        }

        public static double Convert(double fromValue, double fromScale, double toScale)
        {
            // Scales into the common unit and back out: 2 with fromScale 1000 and toScale 1 gives
            // 2000.
            return (fromValue * fromScale) / toScale;
        }

        public static double Convert(double fromValue, double fromScale, double fromShift, double toScale, double toShift)
        {
            // The source shift is removed before scaling and the target shift is added after; e.g.
            // 26.85 with fromShift -273.15 and both scales 1 into toShift 0 gives 300.
            return ((fromValue - fromShift) * fromScale) / toScale + toShift;
        }

        public static double ConvertSystemValueToX(double systemValue, double xScale, double xShift = 0)
        {
            // The system-to-unit half of the five-argument Convert, as used by Proc.
            return systemValue / xScale + xShift;
        }

        public static Qunit ConvertMassToEnergy(Qunit from, Unit to)
        {
            // Same c² step as Proc's mass-to-energy branch, but multiplied by 1 / to.Scale, with
            // no shift and no rounding; 1 in system mass units gives about 8.988e16 before
            // scaling.
            return new Qunit((Number) ((double) (from.SystemValue * (Number) Math.Pow(2.99792458e8, 2)) * (1 / to.Scale)), to);
        }

        public static Qunit ConvertEnergyToMass(Qunit from, Unit to)
        {
            return new Qunit((Number) ((double) (from.SystemValue / (Number) Math.Pow(2.99792458e8, 2)) * (1 / to.Scale)), to);
        }

        public static void CheckIfUnitDimensionsAreCompatible(string a, string b)
        {
            var A = a == "Mass" || a == "Energy";
            var B = b == "Mass" || b == "Energy";
            // Passes when both sides are the same dimension or both are mass or energy.
            if (a != b && !(A && B))
                throw new UnitException("Units are not the same dimension.", "unit type mismatch");
        }

        public static void CheckIfUnitDimensionsAreCompatible(Qunit a, Qunit b)
        {
            // Compares the GetQuantityType strings of both units; the Qunit's value plays no part.
            CheckIfUnitDimensionsAreCompatible(a.Unit.GetQuantityType(), b.Unit.GetQuantityType());
        }

        public static void CheckIfUnitDimensionsAreCompatible(Qunit a, Unit b)
        {
            CheckIfUnitDimensionsAreCompatible(a.Unit.GetQuantityType(), b.GetQuantityType());
        }
    }
}
