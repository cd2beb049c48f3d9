using MathEngine.DataTypes;
using MathEngine.Tokens.LiteralTokens;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// LogBase9(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm9 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Returns a Number. The name is left unspecified, so it is not identified by FunctionName.
        /// </summary>
        public Logarithm9() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase9(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log9(a);
        }
        /// <summary>
        /// LogBase9(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            // This overload relies on a Number overload of Logarithm.Log9, whose result is
            // converted to Number.
            return Logarithm.Log9(a);
        }
        /// <summary>
        /// LogBase9(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log9(a.Value), a.Unit);
        }
    }
    /// <summary>
    /// LogBase8(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm8 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Logarithm9, with base 8.
        /// </summary>
        public Logarithm8() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase8(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log8(a);
        }
        /// <summary>
        /// LogBase8(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Log8(a);
        }
        /// <summary>
        /// LogBase8(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log8(a.Value), a.Unit);
        }
    }
    /// <summary>
    /// LogBase7(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm7 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Logarithm9, with base 7.
        /// </summary>
        public Logarithm7() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase7(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log7(a);
        }
        /// <summary>
        /// LogBase7(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Log7(a);
        }
        /// <summary>
        /// LogBase7(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log7(a.Value), a.Unit);
        }
    }
    /// <summary>
    /// LogBase6(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm6 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Logarithm9, with base 6.
        /// </summary>
        public Logarithm6() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase6(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log6(a);
        }
        /// <summary>
        /// LogBase6(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Log6(a);
        }
        /// <summary>
        /// LogBase6(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log6(a.Value), a.Unit);
        }
    }
    /// <summary>
    /// LogBase5(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm5 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Logarithm9, with base 5.
        /// </summary>
        public Logarithm5() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase5(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log5(a);
        }
        /// <summary>
        /// LogBase5(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Log5(a);
        }
        /// <summary>
        /// LogBase5(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log5(a.Value), a.Unit);
        }
    }
    /// <summary>
    /// LogBase4(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm4 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Logarithm9, with base 4.
        /// </summary>
        public Logarithm4() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase4(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log4(a);
        }
        /// <summary>
        /// LogBase4(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Log4(a);
        }
        /// <summary>
        /// LogBase4(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log4(a.Value), a.Unit);
        }
    }
    /// <summary>
    /// LogBase3(<paramref name="a"/>)
    /// </summary>
    [Serializable]
    public class Logarithm3 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        /// <summary>
        /// Same pattern as Logarithm9, with base 3.
        /// </summary>
        public Logarithm3() : base(precedence: 1, paramType: ParamAmount.Unary, returnType: ReturnType.Number, functionName: FunctionName.Unspecified) { }
        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        // PROCEDURES
        /// <summary>
        /// LogBase3(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static double Proc(double a)
        {
            return Logarithm.Log3(a);
        }
        /// <summary>
        /// LogBase3(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Number Proc(Number a)
        {
            return Logarithm.Log3(a);
        }
        /// <summary>
        /// LogBase3(<paramref name="a"/>)
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        public static Qunit Proc(Qunit a)
        {
            // Only the magnitude is transformed, so the result keeps the original unit.
            return new Qunit(Logarithm.Log3(a.Value), a.Unit);
        }
    }
}
