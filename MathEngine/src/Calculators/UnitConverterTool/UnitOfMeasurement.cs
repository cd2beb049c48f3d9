/*
 * Pairs a unit name with a conversion factor and computes the reverse factor as its reciprocal:
 * 1000 gives 0.001, and 0 gives infinity.
 */
namespace MathEngine.Calculators.UnitConverterTool
{
    public class UnitOfMeasurement
    {
        public readonly string Name;
        public readonly double SIConversionFactor;
        public double ReverseSIConversionFactor() => 1 / SIConversionFactor;
       

        public UnitOfMeasurement(string name, double siconversionFactor)
        {
            Name = name;
            SIConversionFactor = siconversionFactor;
        }
    }
}
