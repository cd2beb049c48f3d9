using MathEngine.Calculators;
using MathEngine.CustomExceptions;
using MathEngine.DataTypes;
using System;

namespace MathEngine.Functions
{
    /// <summary>
    /// Arc tangent. The result is an angle, so the mode picks the unit of the output rather than of
    /// the input.
    /// </summary>
    [Serializable]
    public class Atan : Function, ITrigFunction
    {
        public Atan() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.atan)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // Instance entry point that forwards to the static Proc so the engine and direct
            // callers share one implementation.
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // Math.Atan already returns radians, so the conversion is skipped in radian mode.
            if (mode == AngleUnit.Radian)
                return Math.Atan(x);
            // The angle is computed in radians and then expressed in the requested unit.
            return UnitConverter.RadianTo(Math.Atan(x), mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            // Number is passed to Math.Atan and the result taken back through the type's
            // conversions with double.
            if (mode == AngleUnit.Radian)
                return Math.Atan(x);
            return UnitConverter.RadianTo(Math.Atan(x), mode);
        }

        /// <summary>
        /// Only returns a double. Which is the default.<br/>
        /// the inverse trig functions do not take an angle as an input. This method is mearly defined to complete other abstraction.<br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        /// <exception cref="InvalidMathException"></exception>
        public static double Proc(Qunit x)
        {
            // A quantity with units would be an angle. Inverse functions take a plain ratio, so
            // this overload always throws.
            throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
        }
    }


    /// <summary>
    /// Inverse hyperbolic tangent, built from its logarithmic form because the framework's Math has
    /// no Atanh.
    /// </summary>
    [Serializable]
    public class Atanh : Function, ITrigFunction
    {
        public Atanh() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.atanh)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // atanh(x) = ½·ln((1+x)/(1−x)). For x = 0.5 this is ln(3)/2 ≈ 0.5493. In double
            // arithmetic, x = 1 gives +∞ and |x| > 1 gives NaN from the log of a negative ratio.
            double temp = Math.Log((1 + x) / (1 - x)) / 2;
            // The result is treated as radians and only converted when another unit is asked for.
            if (mode == AngleUnit.Radian)
                return temp;
            return UnitConverter.RadianTo(temp, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            // Same formula as the double overload. The arithmetic runs on Number, and Math.Log
            // goes through its conversions with double.
            Number temp = Math.Log((1 + x) / (1 - x)) / 2;
            if (mode == AngleUnit.Radian)
                return temp;
            return UnitConverter.RadianTo(temp, mode);
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// the inverse trig functions do not take an angle as an input. This method is mearly defined to complete other abstraction.<br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Always throws, for the same reason as Atan: an inverse function takes no angle.
            throw new InvalidMathException("Inverse trig functions do not take an angle as input.");
        }
    }


    /// <summary>
    /// Cosine. The input is an angle in the given mode, so the input is converted, not the result.
    /// </summary>
    [Serializable]
    public class Cos : Function, ITrigFunction
    {
        public Cos() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.cos)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // Radian mode passes the value straight to Math.Cos, which expects radians.
            if (mode == AngleUnit.Radian)
                return Math.Cos(x);
            // Other units go through UnitConverter.RadianFrom into radians before Math.Cos.
            return Math.Cos(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Cos(x);
            return Math.Cos(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // No mode here. SystemValue is cast to double and handed to Math.Cos as radians.
            return Math.Cos((double)x.SystemValue);
        }
    }


    /// <summary>
    /// Hyperbolic cosine, with the same mode handling as Cos.
    /// </summary>
    [Serializable]
    public class Cosh : Function, ITrigFunction
    {
        public Cosh() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.cosh)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Cosh(x);
            // The input is converted to radians through the same converter as the circular
            // functions.
            return Math.Cosh(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Cosh(x);
            return Math.Cosh(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // SystemValue is passed to Math.Cosh as it is, with no unit conversion.
            return Math.Cosh((double)x.SystemValue);
        }
    }


    /// <summary>
    /// Cotangent, defined as the reciprocal of Tan under the same mode.
    /// </summary>
    [Serializable]
    public class Cot : Function, ITrigFunction
    {
        public Cot() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.cot)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // Where Tan returns exactly 0, double division gives ±∞ rather than an exception.
            return 1 / Tan.Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            // The 1.0 is cast to Number so that the division uses Number's operator.
            return (Number)1.0 / Tan.Proc(x, mode);
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Uses Tan's Qunit overload, so SystemValue is taken as radians.
            return 1 / Tan.Proc(x);
        }
    }


    /// <summary>
    /// Hyperbolic cotangent from exponentials: (eˣ + e⁻ˣ) / (eˣ − eˣ⁻).
    /// </summary>
    [Serializable]
    public class Coth : Function, ITrigFunction
    {
        public Coth() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.coth)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // For x = 1: (2.7183 + 0.3679) / (2.7183 − 0.3679) ≈ 1.3130. At x = 0 the denominator
            // is 0 and the double result is +∞. Past about |x| = 709, Math.Exp overflows to ∞ and
            // the quotient becomes NaN.
            double value = (Math.Exp(x) + Math.Exp(-x)) / (Math.Exp(x) - Math.Exp(-x));

            if (mode == AngleUnit.Radian)
                return value;
            // As in Cos, the mode conversion is applied to x, which is then evaluated in radians.
            return Proc(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            Number value = (Math.Exp(x) + Math.Exp(-x)) / (Math.Exp(x) - Math.Exp(-x));

            if (mode == AngleUnit.Radian)
                return value;
            // x is converted to radians and evaluated through the radian path.
            return Proc(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // The exponentials are computed on SystemValue directly, with no mode.
            return (Math.Exp((double)x.SystemValue) + Math.Exp((double)-x.SystemValue)) / (Math.Exp((double)x.SystemValue) - Math.Exp((double)-x.SystemValue));
        }
    }


    /// <summary>
    /// Cosecant, the reciprocal of Sin under the same mode.
    /// </summary>
    [Serializable]
    public class Csc : Function, ITrigFunction
    {
        public Csc() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.csc)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {

            // Where Sin returns 0, double division yields ±∞.
            return 1 / Sin.Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return (Number)1.0 / Sin.Proc(x, mode);
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Passes SystemValue to Sin's Number overload with the default radian mode, then casts
            // back to double.
            return (double)((Number)1.0 / Sin.Proc(x.SystemValue));
        }
    }


    /// <summary>
    /// Hyperbolic cosecant from exponentials: 2 / (eˣ − e⁻ˣ).
    /// </summary>
    [Serializable]
    public class Csch : Function, ITrigFunction
    {
        public Csch() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.csch)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // For x = 1: 2 / (2.7183 − 0.3679) ≈ 0.8509. At x = 0 the denominator is 0 and the
            // double result is +∞.
            double value = 2 / (Math.Exp(x) - Math.Exp(-x));

            if (mode == AngleUnit.Radian)
                return value;
            // As in Coth, the mode conversion is applied to x.
            return Proc(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            Number value = 2 / (Math.Exp(x) - Math.Exp(-x));

            if (mode == AngleUnit.Radian)
                return value;
            return Proc(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Computed on SystemValue with no mode.
            return 2 / (Math.Exp((double)x.SystemValue) - Math.Exp((double)-x.SystemValue));
        }
    }


    /// <summary>
    /// Secant, the reciprocal of Cos under the same mode.
    /// </summary>
    [Serializable]
    public class Sec : Function, ITrigFunction
    {
        public Sec() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.sec)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // Where Cos returns 0, double division yields ±∞.
            return 1 / Cos.Proc(x, mode);

        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            // Both operands are cast to Number so that Number's division operator is used.
            return (Number)1.0 / (Number)Cos.Proc(x, mode);
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Routes SystemValue through Cos's Number overload in radian mode.
            return (double)((Number)1.0 / Cos.Proc(x.SystemValue));
        }
    }


    /// <summary>
    /// Hyperbolic secant: 2 / (eˣ + e⁻ˣ). The denominator is always positive, so it cannot divide
    /// by zero.
    /// </summary>
    [Serializable]
    public class Sech : Function, ITrigFunction
    {
        public Sech() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.sech)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            // For x = 0 this gives 2/2 = 1. For large |x| it tends to 0.
            double value = 2 / (Math.Exp(x) + Math.Exp(-x));

            if (mode == AngleUnit.Radian)
                return value;
            // The mode conversion is applied to x, as in Coth and Csch.
            return Proc(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            Number value = 2 / (Math.Exp(x) + Math.Exp(-x));

            if (mode == AngleUnit.Radian)
                return value;
            return Proc(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Computed on SystemValue with no mode.
            return 2 / (Math.Exp((double)x.SystemValue) + Math.Exp((double)-x.SystemValue));
        }
    }


    /// <summary>
    /// Sine. The input angle is converted to radians unless the mode is already radians.
    /// </summary>
    [Serializable]
    public class Sin : Function, ITrigFunction
    {
        public Sin() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.sin)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Sin(x);
            // UnitConverter.RadianFrom turns the value in the given unit into radians for
            // Math.Sin.
            return Math.Sin(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Sin(x);
            return Math.Sin(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // SystemValue is cast to double and taken as radians.
            return Math.Sin((double)x.SystemValue);
        }
    }


    /// <summary>
    /// Hyperbolic sine, with input handling that mirrors Sin.
    /// </summary>
    [Serializable]
    public class Sinh : Function, ITrigFunction
    {
        public Sinh() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.sinh)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Sinh(x);
            return Math.Sinh(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Sinh(x);
            return Math.Sinh(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            return Math.Sinh((double)x.SystemValue);
        }
    }


    /// <summary>
    /// Tangent, which Cot reuses, so any change to its mode handling also changes Cot.
    /// </summary>
    [Serializable]
    public class Tan : Function, ITrigFunction
    {
        public Tan() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.tan)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Tan(x);
            // The input is converted to radians before Math.Tan.
            return Math.Tan(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Tan(x);
            return Math.Tan(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            // Cot's Qunit overload depends on this overload.
            return Math.Tan((double)x.SystemValue);
        }
    }


    /// <summary>
    /// Hyperbolic tangent, with input handling that mirrors Sin.
    /// </summary>
    [Serializable]
    public class Tanh : Function, ITrigFunction
    {
        public Tanh() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.tanh)
        {
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public double Process(double x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        public Number Process(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            return Proc(x, mode);
        }

        public double Process(Qunit x)
        {
            return Proc(x);
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static double Proc(double x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Tanh(x);
            return Math.Tanh(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Number Proc(Number x, AngleUnit mode = AngleUnit.Radian)
        {
            if (mode == AngleUnit.Radian)
                return Math.Tanh(x);
            return Math.Tanh(UnitConverter.RadianFrom(x, mode));
        }

        /// <summary>
        /// Only returns a double. Which is the default. <br/>
        /// unknown return type
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Proc(Qunit x)
        {
            return Math.Tanh((double)x.SystemValue);
        }
    }
}
