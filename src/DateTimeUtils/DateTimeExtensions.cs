/*
 * DateTime helpers. Trim drops the units below a chosen precision. MinuteDiff and MinuteDiffToNow
 * measure fractional minutes. FromLocalToUtc converts a zone's wall-clock time to UTC. SetKind and
 * AsUtc change the Kind label without shifting ticks.
 */
using System;

namespace QuariLio.Common.DateTimeUtils
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The three trimmed cases build a new DateTime without a Kind, so the result is
        /// Unspecified and sub-second ticks are dropped. For example, 10:47:31.5 at Minute becomes
        /// 10:47:00.
        /// </summary>
        public static DateTime Trim(this DateTime date, DateTimePrecision precision)
        {
            switch (precision)
            {
                case DateTimePrecision.Hour:
                    return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0);
                case DateTimePrecision.Minute:
                    return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, 0);
                case DateTimePrecision.Second:
                    return new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);
                default:
                    return date;
            }
        }

        public static double MinuteDiff(this DateTime first, DateTime second)
        {
            // The result is positive when first is later. For example, 10:50:30 minus 10:47:00
            // gives 3.5.
            return (first - second).TotalMinutes;
        }
        public static double MinuteDiffToNow(this DateTime date)
        {
            // Now is trimmed to the whole minute, and the date is compared against UTC. At
            // 10:47:31 UTC, a date of 10:50 gives 3.0.
            return date.MinuteDiff(DateTime.UtcNow.Trim(DateTimePrecision.Minute));
        }

        public static DateTime FromLocalToUtc(this DateTime dateTime, TimeZoneInfo timeZone)
        {
            // Resetting Kind to Unspecified makes ConvertTimeToUtc read the value as wall-clock
            // time in timeZone, whatever Kind it arrived with.
            return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified), timeZone);
        }

        public static DateTime SetKind(this DateTime dateTime, DateTimeKind kind)
        {
            // The ticks are reused, so the clock reading stays the same and only the Kind label
            // changes.
            return new DateTime(dateTime.Ticks, kind);
        }
        public static DateTime AsUtc(this DateTime dateTime)
        {
            return dateTime.SetKind(DateTimeKind.Utc);
        }
    }
}
