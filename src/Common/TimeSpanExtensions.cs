using System;
using System.Globalization;

namespace Enterprise.Common
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// Formats an offset from UTC as "UTC+03:00" or "UTC-05:30", with the culture's time
        /// separator.
        /// </summary>
        public static string ToFormattedUtcOffset(this TimeSpan offset, DateTimeFormatInfo dateTimeFormatInfo)
        {
            var sign = offset < TimeSpan.Zero ? "-" : "+";
            var absoluteOffset = offset.Duration();

            return string.Format(CultureInfo.InvariantCulture, "UTC{0}{1:00}{2}{3:00}",
                sign, absoluteOffset.Hours, dateTimeFormatInfo.TimeSeparator, absoluteOffset.Minutes);
        }
    }
}
