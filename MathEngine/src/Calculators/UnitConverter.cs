/*
 * Converts angles to and from radians, and temperatures among Kelvin, Celsius, Fahrenheit and
 * Rankine. Angle conversion switches on an AngleUnit to one fixed factor per unit, and a unit it
 * does not match passes the value through as if it were already in radians. Temperature conversion
 * has two levels: Temperature picks the target unit, then that target's From method picks the
 * source unit and calls a direct pairwise formula. Each pair therefore has its own formula, with
 * no common base unit in between. When source and target are the same, or a unit is not matched,
 * the value comes back unchanged.
 */
using System;

namespace MathEngine.Calculators
{
    public static class UnitConverter
    {
        public static double RadianFrom(double x, AngleUnit mode)
        {
            if (mode == AngleUnit.Degree) { return UnitConverter.RadianFromDegree(x); }
            if (mode == AngleUnit.Gradian) { return UnitConverter.RadianFromGradian(x); }
            if (mode == AngleUnit.Revolution) { return UnitConverter.RadianFromTurn(x); }
            if (mode == AngleUnit.PiRadians) { return UnitConverter.RadianFromPiRadian(x); }

            // Reached for any mode not listed above, so the input is treated as already being in
            // radians.
            return x;
        }

        public static double RadianFromDegree(double x)
        {
            // Example: 180 degrees gives 180·π/180 = π, and 90 degrees gives about 1.5708.
            return x * Math.PI / 180;
        }

        public static double RadianFromGradian(double x)
        {
            // A full circle is 400 gradians, so 100 gradians gives π/2.
            return x * Math.PI / 200;
        }

        public static double RadianFromTurn(double x)
        {
            // One turn is 2π radians, so 0.25 turn gives π/2, about 1.5708.
            return x * Math.PI * 2;
        }

        public static double RadianFromPiRadian(double x)
        {
            // The input counts multiples of π, so 1.5 gives 1.5π, about 4.712.
            return x * Math.PI;
        }
        public static double RadianTo(double x, AngleUnit mode)
        {
            if (mode == AngleUnit.Degree) { return UnitConverter.RadianToDegree(x); }
            if (mode == AngleUnit.Gradian) { return UnitConverter.RadianToGradian(x); }
            if (mode == AngleUnit.Revolution) { return UnitConverter.RadianToTurn(x); }
            if (mode == AngleUnit.PiRadians) { return UnitConverter.RadianToPiRadian(x); }

            // Same pass-through as RadianFrom: an unmatched mode returns the radians unchanged.
            return x;
        }

        public static double RadianToDegree(double x)
        {
            return x * 180 / Math.PI;
        }

        public static double RadianToGradian(double x)
        {
            return x * 200 / Math.PI;
        }

        public static double RadianToTurn(double x)
        {
            // Multiplying by this factor matches dividing by 2π, which undoes RadianFromTurn, so π
            // radians gives 0.5 turn.
            return x * 0.159154943091895;
        }

        public static double RadianToPiRadian(double x)
        {
            // Multiplying by this factor matches dividing by π, which undoes RadianFromPiRadian,
            // so π/2 gives 0.5.
            return x * 0.318309886183791;
        }

        /// <summary>
        /// Example: 100 Celsius to Fahrenheit goes to FahrenheitFrom and then
        /// FahrenheitFromCelsius, giving 100·1.8 + 32 = 212.
        /// </summary>
        public static double Temperature(double temperature, TemperatureUnit fromUnit, TemperatureUnit toUnit)
        {
            // A toUnit outside these four cases skips every branch and returns the input
            // unchanged.
            switch (toUnit)
            {
                case TemperatureUnit.Kelvin:
                    temperature = UnitConverter.KelvinFrom(temperature, fromUnit);
                    break;

                case TemperatureUnit.Celsius:
                    temperature = UnitConverter.CelsiusFrom(temperature, fromUnit);
                    break;

                case TemperatureUnit.Fahrenheit:
                    temperature = UnitConverter.FahrenheitFrom(temperature, fromUnit);
                    break;

                case TemperatureUnit.Rankine:
                    temperature = UnitConverter.RankineFrom(temperature, fromUnit);
                    break;
            }
            return temperature;
        }
        public static double KelvinFrom(double temperature, TemperatureUnit fromUnit)
        {
            // Kelvin as the source matches no case and falls through unchanged, which is the
            // correct same-unit result; the other From methods do the same for their own unit.
            switch (fromUnit)
            {
                case TemperatureUnit.Celsius:
                    temperature = UnitConverter.KelvinFromCelsius(temperature);
                    break;

                case TemperatureUnit.Fahrenheit:
                    temperature = UnitConverter.KelvinFromFahrenheit(temperature);
                    break;

                case TemperatureUnit.Rankine:
                    temperature = UnitConverter.KelvinFromRankine(temperature);
                    break;
            }
            return temperature;
        }
        public static double CelsiusFrom(double temperature, TemperatureUnit fromUnit)
        {
            switch (fromUnit)
            {
                case TemperatureUnit.Kelvin:
                    temperature = UnitConverter.CelsiusFromKelvin(temperature);
                    break;

                case TemperatureUnit.Fahrenheit:
                    temperature = UnitConverter.CelsiusFromFahrenheit(temperature);
                    break;

                case TemperatureUnit.Rankine:
                    temperature = UnitConverter.CelsiusFromRankine(temperature);
                    break;
            }
            return temperature;
        }
        public static double FahrenheitFrom(double temperature, TemperatureUnit fromUnit)
        {
            switch (fromUnit)
            {
                case TemperatureUnit.Celsius:
                    temperature = UnitConverter.FahrenheitFromCelsius(temperature);
                    break;

                case TemperatureUnit.Kelvin:
                    temperature = UnitConverter.FahrenheitFromKelvin(temperature);
                    break;

                case TemperatureUnit.Rankine:
                    temperature = UnitConverter.FahrenheitFromRankine(temperature);
                    break;
            }
            return temperature;
        }
        public static double RankineFrom(double temperature, TemperatureUnit fromUnit)
        {
            switch (fromUnit)
            {
                case TemperatureUnit.Celsius:
                    temperature = UnitConverter.RankineFromCelsius(temperature);
                    break;

                case TemperatureUnit.Fahrenheit:
                    temperature = UnitConverter.RankineFromFahrenheit(temperature);
                    break;

                case TemperatureUnit.Kelvin:
                    temperature = UnitConverter.RankineFromKelvin(temperature);
                    break;
            }
            return temperature;
        }
        public static double KelvinFromCelsius(double celsius)
        {
            return celsius + 273.15;
        }

        public static double KelvinFromFahrenheit(double fahrenheit)
        {
            // Shifts Fahrenheit onto the Rankine scale, where absolute zero is 0, then divides by
            // the 1.8 degree-size ratio: 32 F gives 491.67/1.8 = 273.15 K.
            return (fahrenheit + 459.67) / 1.8;
        }

        public static double KelvinFromRankine(double rankine)
        {
            // Rankine and Kelvin share absolute zero and differ only in degree size, so 491.67 R
            // gives 273.15 K.
            return rankine / 1.8;
        }
        public static double RankineFromFahrenheit(double fahrenheit)
        {
            return fahrenheit + 459.67;
        }

        public static double RankineFromCelsius(double celsius)
        {
            // 491.67 is 273.15·1.8, the Rankine value of 0 C, so 100 C gives 180 + 491.67 = 671.67
            // R.
            return (celsius * 1.8) + 491.67;
        }

        public static double RankineFromKelvin(double kelvin)
        {
            return kelvin * 1.8;
        }
        public static double CelsiusFromFahrenheit(double fahrenheit)
        {
            // Example: 212 F gives (212 − 32)/1.8 = 100 C.
            return (fahrenheit - 32) / 1.8;
        }

        public static double CelsiusFromKelvin(double kelvin)
        {
            return kelvin - 273.15;
        }

        public static double CelsiusFromRankine(double rankine)
        {
            // Example: 671.67 R gives (671.67 − 491.67)/1.8 = 100 C.
            return (rankine - 491.67) / 1.8;
        }
        public static double FahrenheitFromCelsius(double celsius)
        {
            return (celsius * 1.8) + 32;
        }

        public static double FahrenheitFromRankine(double rankine)
        {
            return rankine - 459.67;
        }

        public static double FahrenheitFromKelvin(double kelvin)
        {
            // Example: 273.15 K gives 491.67 − 459.67 = 32 F.
            return (kelvin * 1.8) - 459.67;
        }
    }
}
