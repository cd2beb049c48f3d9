/*
 * Holds converter results and groups units into named categories. ConversionResult stores its
 * value as text, formatting a double with ToString, and parses it back when asked. UnitCategory
 * keeps a list of UnitOfMeasurement objects and finds them by name or by position.
 */
using MathEngine.DataTypes;
using System.Collections.Generic;
namespace MathEngine.Calculators.UnitConverterTool
{
    /// <summary>
    /// Used for getting conversion results easily in an OOP standard
    /// </summary>
    public class ConversionResult
    {
        public readonly string UnitName;
        public readonly string ResultingValue;

        public ConversionResult(string unitName, string resultingValue)
        {
            UnitName = unitName;
            ResultingValue = resultingValue;
        }
        public ConversionResult(string unitName, double resultingValue)
        {
            UnitName = unitName;
            // ToString and the double.Parse below both use the current culture, so the value reads
            // back correctly as long as the culture does not change between the two calls.
            ResultingValue = resultingValue.ToString();
        }
        /// <summary>
        /// Throws FormatException when the string constructor was given text that is not a number.
        /// </summary>
        public double GetResultingValueAsDouble() => double.Parse(ResultingValue);
    }
    /// <summary>
    /// Used for categorising between several units
    /// </summary>
    public class UnitCategory
    {
        public readonly string Name;
        /// <summary>
        /// The constructor always overwrites this initializer with its argument, so a null list
        /// passed in stays null and breaks every lookup.
        /// </summary>
        public readonly List<UnitOfMeasurement> UnitsOfMeasurement = new List<UnitOfMeasurement> { };

        public UnitCategory(string name, List<UnitOfMeasurement> unitsOfMeasurement)
        {
            Name = name;
            UnitsOfMeasurement = unitsOfMeasurement;
        }
        public List<string> GetUnitNames()
        {
            List<string> names = new List<string>();
            foreach (UnitOfMeasurement category in UnitsOfMeasurement)
            {
                names.Add(category.Name);
            }
            return names;
        }
        public UnitOfMeasurement GetUnitByName(string name)
        {
            UnitOfMeasurement foundUnit = null;
            // Compares names exactly and case-sensitively, and the first match wins; when nothing
            // matches, the null set above is returned.
            foreach (UnitOfMeasurement category in UnitsOfMeasurement)
            {
                if (category.Name == name)
                {
                    foundUnit = category;
                    break;
                }
            }
            return foundUnit;
        }
        public UnitOfMeasurement GetSISystemUnit()
        {
            // Treats the first list entry as the SI unit, so lists must put that unit first; an
            // empty list throws ArgumentOutOfRangeException.
            return UnitsOfMeasurement[0];
        }
    }
}
