/*
 * Declares the Process overload sets for two-operand operations. These cover vectors combined with
 * a Percent or a like vector, numbers, units and Qunits merged into a Qunit or Unit, and vectors
 * scaled by a Number.
 */
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    internal interface IVector2DBinaryFunction
    {
        Vector2D Process(Vector2D a, Percent b);
        Vector2D Process(Vector2D a, Vector2D b);
    }

    internal interface IVector3DBinaryFunction
    {
        Vector3D Process(Vector3D a, Percent b);
        Vector3D Process(Vector3D a, Vector3D b);
    }

    internal interface IUnitSpecialBinaryFunction
    {
        Qunit Process(Number a, Unit b);
        Qunit Process(Unit a, Number b);
        Qunit Process(Qunit a, Unit b);
    }

    public interface IUnitBinaryFunction
    {
        Unit Process(Unit a, Unit b);
    }

    public interface IVectorScaling
    {
        /// <summary>
        /// Both operand orders are declared, so implementers handle number-first and vector-first
        /// scaling separately.
        /// </summary>
        Vector2D Process(Number a, Vector2D b);
        Vector3D Process(Number a, Vector3D b);
        Vector2D Process(Vector2D a, Number b);
        Vector3D Process(Vector3D a, Number b);
    }
}
