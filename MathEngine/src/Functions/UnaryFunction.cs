/*
 * Declares single-operand Process contracts: unit-to-PhysicalQuantity conversion, string
 * transforms, trigonometric functions and their inverses with an AngleUnit mode, and vector and
 * Qunit transforms returning their input type.
 */
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    public interface IUnitUnaryFunction
    {
        PhysicalQuantity Process(Unit x);
        PhysicalQuantity Process(Qunit x);
    }

    internal interface IStringUnaryFunction
    {
        string Process(string value);
    }

    public interface ITrigFunction
    {
        double Process(double a, AngleUnit mode = AngleUnit.Radian);
        Number Process(Number a, AngleUnit mode = AngleUnit.Radian);
        /// <summary>
        /// Unlike the two overloads above, this one takes no AngleUnit mode argument.
        /// </summary>
        double Process(Qunit a);
    }

    public interface ITrigInverseFunction
    {
        double Process(double a, AngleUnit mode = AngleUnit.Radian);
        /// <summary>
        /// The inverse set declares no Qunit overload.
        /// </summary>
        Number Process(Number a, AngleUnit mode = AngleUnit.Radian);
    }

    public interface IVector2DUnaryFunction
    {
        Vector2D Process(Vector2D a);
    }

    public interface IVector3DUnaryFunction
    {
        Vector3D Process(Vector3D a);
    }

    public interface IQunitUnaryFunction
    {
        Qunit Process(Qunit a);
    }
}
