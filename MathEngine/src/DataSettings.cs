/*
 * Process-wide mutable settings held in static fields: a currency-units switch, the times of the
 * last forex and crypto file downloads, and fixed minimum intervals; Reset restores the mutable
 * fields but leaves the constants alone.
 */
using System;

namespace MathEngine
{
    public static class DataSettings
    {
        public static bool EnableCurrencyUnits = false;

        public static DateTime? LastForexFileDownloadTime = null; // null if never downloaded
        public static DateTime? LastCryptoFileDownloadTime = null; // null if never downloaded

        public const int MinHoursBetweenForexDownloads = 1;
        public const int MinDaysBetweenForexAutoUpdate = 1;

        public static void Reset()
        {
            EnableCurrencyUnits = false;
            LastForexFileDownloadTime = null;
            LastCryptoFileDownloadTime = null;
        }
    }
}
