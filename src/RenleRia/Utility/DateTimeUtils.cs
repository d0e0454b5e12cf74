/*
 * Gives the current UTC time as seconds since the Unix epoch, as a whole-number string or as a
 * fractional double.
 */
using System;

namespace RenleRia.Utility
{
    public class DateTimeUtils
    {
        public DateTimeUtils()
        {
        }

        public static string get_epoch_utc_timestamp()
        {
            TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
            // The int cast drops the fraction, so 12.9 seconds becomes 12.
            int secondsSinceEpoch = (int)t.TotalSeconds;
            return Convert.ToString(secondsSinceEpoch);
        }

        public static double get_epoch_utc_timestamp_double()
        {
            return (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

    }
}
