/*
 * Tests the DateTime helpers against a fixed UTC sample with milliseconds. They cover trimming to
 * a precision, minute differences, conversion from a named time zone, setting the kind, and
 * combining a date with a time of day.
 */
using System;
using QuariLio.Common.DateTimeUtils;
using Xunit;

namespace QuariLio.Common.Tests
{
    public class DateTimeTests
    {
        static readonly DateTime Sample = new DateTime(2026, 3, 14, 15, 9, 26, 535, DateTimeKind.Utc);

        [Fact]
        public void TrimCutsToThePrecision()
        {
            // Trim drops every smaller part, milliseconds included. The expected values have
            // Unspecified kind, which passes because DateTime equality compares ticks only.
            Assert.Equal(new DateTime(2026, 3, 14, 15, 0, 0), Sample.Trim(DateTimePrecision.Hour));
            Assert.Equal(new DateTime(2026, 3, 14, 15, 9, 0), Sample.Trim(DateTimePrecision.Minute));
            Assert.Equal(new DateTime(2026, 3, 14, 15, 9, 26), Sample.Trim(DateTimePrecision.Second));
        }

        [Fact]
        public void MinuteDiffComparesTimes()
        {
            // The difference is this value minus the argument, so a value 90 minutes earlier gives
            // +90.
            Assert.Equal(90, Sample.MinuteDiff(Sample.AddMinutes(-90)));
            // A time 30 minutes ago gives about -30, so the value is taken minus now. The range
            // allows for rounding.
            Assert.InRange(DateTime.UtcNow.AddMinutes(-30).MinuteDiffToNow(), -31, -29);
        }

        [Fact]
        public void TimeZoneAndKind()
        {
            var prague = TimeZoneInfo.FindSystemTimeZoneById("Europe/Prague");
            // Noon at the zone's one-hour standard offset becomes 11:00 UTC. The given zone is
            // used even though the input kind is Local.
            Assert.Equal(new DateTime(2026, 1, 1, 11, 0, 0, DateTimeKind.Utc), new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Local).FromLocalToUtc(prague));
            Assert.Equal(DateTimeKind.Local, Sample.SetKind(DateTimeKind.Local).Kind);
            // AsUtc keeps the hour at 8 and changes only the kind, without converting the time.
            var utc = new DateTime(2026, 1, 1, 8, 0, 0, DateTimeKind.Local).AsUtc();
            Assert.Equal((DateTimeKind.Utc, 8), (utc.Kind, utc.Hour));
        }

        [Fact]
        public void FromDateAndTimeSetsTheTimeOfDay()
        {
            // The date comes from Sample and the time from Time.At. Without a kind argument the
            // result here is Utc.
            var result = DateTimeFactory.FromDateAndTime(Sample, Time.At(7, 45));
            Assert.Equal(new DateTime(2026, 3, 14, 7, 45, 0), result);
            Assert.Equal(DateTimeKind.Utc, result.Kind);
            Assert.Equal(DateTimeKind.Local, DateTimeFactory.FromDateAndTime(Sample, Time.At(7, 45), DateTimeKind.Local).Kind);
        }
    }
}
