/*
 * Turns an hour and minute into a TimeSpan from midnight; for example, At(7, 30) is 450 minutes.
 * There is no range check, so At(25, 0) is one day and one hour.
 */
using System;

namespace QuariLio.Common.DateTimeUtils
{
    public static class Time
    {
        public static TimeSpan At(int hour, int minute)
        {
            var minutes = 60 * hour + minute;
            return TimeSpan.FromMinutes(minutes);
        }
    }
}
