/*
 * Combines the calendar date of one value with the hours, minutes and seconds of a TimeSpan. The
 * TimeSpan's days and milliseconds are ignored, and Kind defaults to Utc.
 */
using System;

namespace QuariLio.Common.DateTimeUtils
{
    public static class DateTimeFactory
    {
        public static DateTime FromDateAndTime(DateTime date, TimeSpan time, DateTimeKind kind = DateTimeKind.Utc)
        {
            return new DateTime(date.Year, date.Month, date.Day, time.Hours, time.Minutes, time.Seconds, kind);
        }
    }
}
