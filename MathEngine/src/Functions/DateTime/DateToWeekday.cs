/*
 * Names the weekday of a day/month/year date using a congruence formula. The string overload
 * splits "d/m/y" on slashes and parses the three integers. The result index is mapped through
 * IntToWeekday, whose table starts at Saturday for 0.
 */
using System;

namespace MathEngine.Functions.DateTime
{
    [Serializable]
    public class DateToWeekday : Function, IStringUnaryFunction
    {
        public DateToWeekday() : base(1, ParamAmount.Unary, ReturnType.Unknown, FunctionName.Unknown)
        {

        }

        public string Process(int day, int month, int year)
        {
            return Proc(day, month, year);
        }

        public string Process(string date)
        {
            return Proc(date);
        }

        public static string Proc(int day, int month, int year)
        {
            // https://en.wikipedia.org/wiki/Zeller's_congruence

            if (month < 3)
            {
                // January and February count as months 13 and 14 of the previous year, so the leap
                // day falls at the end of the counted year.
                month += 12;
                year--;
            }

            int K = year % 100;
            int J = year / 100;

            // Example, 1/1/2000: month 13, year 1999, K = 99, J = 19, so 1 + 36 + 99 + 24 + 4 + 95
            // = 259, and 259 % 7 = 0, which is Saturday.
            int res = ((day) + ((month + 1) * 26 / 10) + K + K / 4 + J / 4 + 5 * J) % 7;

            return IntToWeekday(res);
        }

        public static string Proc(string date)
        {
            string[] array = date.Split('/');
            int day = int.Parse(array[0]);
            int month = int.Parse(array[1]);
            int year = int.Parse(array[2]);

            return Proc(day, month, year);
        }

        public static string IntToWeekday(int day)
        {
            if (day < 0 || day > 6)
            {
                throw new ArgumentOutOfRangeException("Day must be 0 to 6");
            }

            string[] weekdays = { "Saturday", "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday" };

            return weekdays[day];
        }
    }
}
