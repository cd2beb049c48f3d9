/*
 * Root7 and Root6 apply Root.Proc with degree 7 or 6 to doubles, Numbers, Percents and Qunits,
 * with Process forwarding to Proc. A Percent is rooted as its fraction and scaled back to a
 * percent, and a Qunit keeps its unit while only its value is rooted. IsOdd tests the remainder
 * after division by 2.
 */
using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    [Serializable]
    public class Root7 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        public Root7() : base(1, ParamAmount.Zero, ReturnType.Number, FunctionName.Undefined)
        {
        }

        public Number Process(Number a)
        {
            return Proc(a);
        }

        /// <summary>
        /// A Percent goes through the fraction-based Proc below, not the Number overload.
        /// </summary>
        public Percent Process(Percent a)
        {
            return Proc(a);
        }

        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        //Method
        public static double Proc(double a)
        {
            return Root.Proc(a, 7);
        }

        public static Number Proc(Number a)
        {
            // The Number result comes straight from Root.Proc's Number overload.
            return Root.Proc(a, 7);
        }

        /// <summary>
        /// Takes the root of the fraction value and returns it as a percent figure.
        /// </summary>
        public static Percent Proc(Percent a)
        {
            // Dividing first matters: 64% is rooted as 0.64, not as 64, and the result is
            // multiplied by 100 again.
            return new Percent(Root.Proc(a.PercentNumber / 100, 7) * 100);
        }

        public static Qunit Proc(Qunit a)
        {
            return new Qunit(Root.Proc(a.Value, 7), a.Unit);
        }

    }

    [Serializable]
    public class Root6 : Function, INumberUnaryFunction, IQunitUnaryFunction
    {
        public Root6() : base(1, ParamAmount.Zero, ReturnType.Number, FunctionName.Undefined)
        {
        }

        public Number Process(Number a)
        {
            return Proc(a);
        }
        public Percent Process(Percent a)
        {
            return Proc(a);
        }

        public Qunit Process(Qunit a)
        {
            return Proc(a);
        }

        //Method
        public static double Proc(double a)
        {
            return Root.Proc(a, 6);
        }

        public static Number Proc(Number a)
        {
            return Root.Proc(a, 6);
        }

        public static Percent Proc(Percent a)
        {
            // Works on the fraction value, like Root7.
            return new Percent(Root.Proc(a.PercentNumber / 100, 6) * 100);
        }

        public static Qunit Proc(Qunit a)
        {
            return new Qunit(Root.Proc(a.Value, 6), a.Unit);
        }
    }


    [Serializable]
    public class IsOdd : Function
    {
        public IsOdd() : base(1, ParamAmount.Zero, ReturnType.Number, FunctionName.Undefined)
        {
        }

        public bool Process(int a)
        {
            return Proc(a);
        }

        public bool Process(double a)
        {
            return Proc(a);
        }

        public bool Process(Number a)
        {
            return Proc(a);
        }

        public static bool Proc(int n)
        {
            // The C# remainder keeps the dividend's sign, so -3 % 2 is -1, not 0, and negative odd
            // numbers also return true.
            if ((n % 2) == 0) return false;
            return true;
        }

        public static bool Proc(double n)
        {
            // A double goes through the same test; 4.0 gives remainder 0 and false.
            if ((n % 2) == 0) return false;
            return true;
        }

        public static bool Proc(Number n)
        {
            if ((n % 2) == 0) return false;
            return true;
        }
    }
}
