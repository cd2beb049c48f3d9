using System;
using MathEngine.DataTypes;

namespace MathEngine.Functions
{
    /// <summary>
    /// Inclusive range test.
    /// </summary>
    [Serializable]
    public class InRange : Function
    {
        public InRange() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.inrange)
        {
        }

        public bool Process(Number value, Number min, Number max)
        {
            return Proc(value, min, max);
        }

        public bool Process(double value, double min, double max)
        {
            return Proc(value, min, max);
        }

        public static bool Proc(Number value, Number min, Number max)
        {
            // Both bounds count as inside. If min > max, no value can satisfy both conditions, so
            // the result is always false.
            return value >= min && value <= max;
        }

        public static bool Proc(double value, double min, double max)
        {
            return value >= min && value <= max;
        }
    }

    /// <summary>
    /// Prime test that returns bool, unlike IsPrime, which returns 1 or 0.
    /// </summary>
    [Serializable]
    public class IsPrimeLogic : Function
    {
        public IsPrimeLogic() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.isprime)
        {
        }

        public bool Process(double a)
        {
            return Proc(a);
        }

        public bool Process(Number a)
        {
            return Proc(a);
        }

        /// <summary>
        /// Determines if a number is prime
        /// </summary>
        /// <param name="n">Number to check if it is prime</param>
        /// <returns>True if number is prime, false otherwise</returns>
        public static bool Proc(int n)
        {
            // Even numbers are settled here, so only 2 passes and the loop below needs only odd
            // divisors.
            if (n % 2 == 0)
            {
                if (n == 2)
                    return true;
                else
                    return false;
            }

            // A composite n has a divisor no larger than √n. For n = 49, max = 7, and 7 is tested.
            int max = (int)Math.Sqrt(n);

            // Starts at 3 and steps by 2 because every even divisor was ruled out above.
            for (int i = 3; i <= max; i += 2)
            {
                if (n % i == 0)
                    return false;
            }

            // 1 is odd and gets through the loop untested, so it is excluded here.
            return n != 1;
        }

        /// <summary>
        /// Determines if a number is prime
        /// </summary>
        /// <param name="n">Number to check if it is prime</param>
        /// <returns>True if number is prime, false otherwise</returns>
        public static bool Proc(double n)
        {
            // The same trial division on double. n % 2 here is the floating-point remainder.
            if (n % 2 == 0)
            {
                if (n == 2)
                    return true;
                else
                    return false;
            }

            int max = (int)Math.Sqrt(n);

            for (int i = 3; i <= max; i += 2)
            {
                if (n % i == 0)
                    return false;
            }

            return n != 1;
        }

        /// <summary>
        /// Determines if a number is prime
        /// </summary>
        /// <param name="n">Number to check if it is prime</param>
        /// <returns>True if number is prime, false otherwise</returns>
        public static bool Proc(Number n)
        {
            // The same trial division using Number's % and == operators.
            if (n % 2 == 0)
            {
                if (n == 2)
                    return true;
                else
                    return false;
            }

            int max = (int)Math.Sqrt(n);

            for (int i = 3; i <= max; i += 2)
            {
                if (n % i == 0)
                    return false;
            }

            return n != 1;
        }
    }
}
