/*
 * Groups a named-token dictionary and a quantity info list into one object; its empty constructor
 * sets neither field.
 */
using MathEngine.TokenDataStructures;
using MathEngine.UnitModule;

namespace MathEngine
{
    public class NeuroCloud
{
    public NamedTokenDictionary MathDictionary;
    public QuantityInfoList QuantityInfoList;

    /// <summary>
    /// Constructor
    /// </summary>
    public NeuroCloud()
    {
    }
}
}
