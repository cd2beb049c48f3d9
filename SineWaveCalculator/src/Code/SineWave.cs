/*
 * Holds the coefficients of y = A·sin(B(x + C)) + D, which start as A = B = 1 and C = D = 0. It
 * derives amplitude, phase shift, period and frequency from those coefficients, and it can set B
 * from a period or a frequency. The static helpers convert between period and frequency by taking
 * the reciprocal.
 */
using System;

namespace SineWaveCalculator.Code
{
    public class SineWave
    {
        public double A = 1;
        public double B = 1;
        public double C;
        public double D;

        public double GetAmplitude()
        {
            return Math.Abs(A);
        }

        public double GetPhaseShift()
        {
            return -C;
        }

        public double GetPeriod()
        {
            // For B = 2 this gives π ≈ 3.1416. B = 0 gives infinity.
            return Math.PI * 2 / B;
        }

        public double GetFrequency()
        {
            return B / (Math.PI * 2);
        }

        public void SetPeriod(double period)
        {
            B = Math.PI * 2 / period;
        }

        public void SetFrequency(double frequency)
        {
            // This is the inverse of GetFrequency. For example, frequency 0.5 gives B = π, so the
            // period is 2.
            B = Math.PI * 2 * frequency;
        }

        public void SetPhaseShift(double phaseshift)
        {
            // Inverse of GetPhaseShift: C = -shift, so GetPhaseShift returns the same shift.
            C = phaseshift * -1;
        }

        public static double PeriodFromFrequency(double frequency)
        {
            return 1 / frequency;
        }

        public static double FrequencyFromPeriod(double period)
        {
            return 1 / (period);
        }
    }
}
