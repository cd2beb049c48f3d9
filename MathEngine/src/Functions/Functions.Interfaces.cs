/*
 * Declares Process contracts for the engine's operations, one interface for each mix of operand
 * and result types across Number, Percent, Qunit, vector, PhysicalQuantity and bool. A class that
 * implements an interface supplies every overload it lists, and C# picks the overload from the
 * operands' compile-time types, so the same operation can return a Number for two Numbers but a
 * Qunit when a Qunit is involved. Most of these interfaces are internal and usable only inside
 * this assembly. IBoolUnaryFunction, IDivideFunction, IMultiplyFunction and
 * IPhysicalQuantityUnaryFunction are public.
 */
namespace MathEngine.Functions
{
    internal interface IBoolBinaryFunction
    {
        bool Process(bool a, bool b);
    }
    public interface IBoolUnaryFunction
    {
        bool Process(bool a);
    }
    public interface IDivideFunction
    {
        DataTypes.Vector2D Process(DataTypes.Vector2D a, DataTypes.Number b);
        DataTypes.Vector3D Process(DataTypes.Vector3D a, DataTypes.Number b);
    }
    /// <summary>
    /// Both operand orders are declared, so scalar-times-vector and vector-times-scalar are
    /// separate methods that an implementer must each write.
    /// </summary>
    public interface IMultiplyFunction
    {
        DataTypes.Vector2D Process
            (DataTypes.Number a, DataTypes.Vector2D b);
        DataTypes.Vector2D Process
            (DataTypes.Vector2D a, DataTypes.Number b);
        DataTypes.Vector3D Process
            (DataTypes.Number a, DataTypes.Vector3D b);
        DataTypes.Vector3D Process
            (DataTypes.Vector3D a, DataTypes.Number b);
    }
    internal interface INumberBinaryFunction
    {
        DataTypes.Number Process(DataTypes.Number a, DataTypes.Number b);
        DataTypes.Number Process(DataTypes.Number a, DataTypes.Percent b);
        DataTypes.Qunit Process(DataTypes.Number a, DataTypes.Qunit b);
    }
    internal interface INumberBoolBinaryFunction
    {
        bool Process(DataTypes.Number a, DataTypes.Number b);
    }
    /// <summary>
    /// Unlike INumberBinaryFunction, this has only the Number-by-Number overload, so implementers
    /// need not handle Percent or Qunit operands.
    /// </summary>
    internal interface INumberOnlyBinaryFunction
    {
        DataTypes.Number Process(DataTypes.Number a, DataTypes.Number b);
    }
    internal interface INumberUnaryFunction
    {
        DataTypes.Number Process(DataTypes.Number a);
    }
    internal interface IPercentBinaryFunction
    {
        DataTypes.Number Process(DataTypes.Percent a, DataTypes.Number b);
        double Process(DataTypes.Percent a, DataTypes.Percent b);
        DataTypes.Qunit Process(DataTypes.Percent a, DataTypes.Qunit b);
    }
    /// <summary>
    /// Differs from IPercentBinaryFunction in that two Percents yield a Percent instead of a
    /// double, and it has no Qunit overload.
    /// </summary>
    internal interface IPercentBinaryFunction2
    {
        DataTypes.Number Process(DataTypes.Percent a, DataTypes.Number b);
        DataTypes.Percent Process(DataTypes.Percent a, DataTypes.Percent b);
    }
    internal interface IPercentReturnType
    {
        DataTypes.Percent Process(DataTypes.Number a, DataTypes.Number b);
        DataTypes.Percent Process(DataTypes.Percent a, DataTypes.Percent b);
        DataTypes.Percent Process(DataTypes.Qunit a, DataTypes.Qunit b);
    }
    internal interface IPercentUnaryFunction
    {
        DataTypes.Percent Process(DataTypes.Percent a);
    }
    internal interface IPhysicalQuantityBinaryFunction
    {
        DataTypes.PhysicalQuantity Process
            (DataTypes.PhysicalQuantity a, DataTypes.PhysicalQuantity b);
    }
    internal interface IPhysicalQuantityExpFunction
    {
        DataTypes.PhysicalQuantity Process
            (DataTypes.PhysicalQuantity a, DataTypes.Number b);
    }
    /// <summary>
    /// The result is a Unit, not a PhysicalQuantity, so implementers return only the unit part of
    /// x.
    /// </summary>
    public interface IPhysicalQuantityUnaryFunction
    {
        DataTypes.Unit Process(DataTypes.PhysicalQuantity x);
    }
    internal interface IQunitBinaryFunction
    {
        DataTypes.Qunit Process(DataTypes.Qunit a, DataTypes.Number b);
        DataTypes.Qunit Process(DataTypes.Qunit a, DataTypes.Percent b);
        DataTypes.Qunit Process(DataTypes.Qunit a, DataTypes.Qunit b);
    }
    internal interface IQunitBoolBinaryFunction
    {
        bool Process(DataTypes.Qunit a, DataTypes.Qunit b);
    }
}
