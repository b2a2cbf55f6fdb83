using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace SyleVel.Extensions
{
    [EditorBrowsable( EditorBrowsableState.Never )]
    public static class DateOffsetExtensions
    {
        /// <summary>
        /// Unix epoch at zero offset. Subtracting it compares instants, so the source offset does
        /// not change the result.
        /// </summary>
        internal static readonly DateTimeOffset BaseDate = new DateTimeOffset( 1970, 1, 1, 0, 0, 0, TimeSpan.Zero );
        /// <summary>
        /// Windows-style zone Ids, matched case-insensitively by PossibleUSTimeZones.
        /// </summary>
        private static readonly string[] s_USTimeZoneIds = {
            "Alaskan Standard Time", // GMT-9:00
            "Hawaiian Standard Time", // GMT-10:00
            "Pacific Standard Time", // GMT-8:00
            "Mountain Standard Time", // GMT-7:00
            "Central Standard Time", // GMT-6:00
            "Eastern Standard Time" // GMT-5:00
        };

        /// <summary>
        ///     Converts the specified value to epoch ms.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static long ToEpochMS( this DateTimeOffset source )
        {
            // The result is rounded to the nearest millisecond by Convert.ToInt64.
            return Convert.ToInt64( source.ToUniversalTime().Subtract( BaseDate ).TotalMilliseconds );
        }

        /// <summary>
        ///     Converts the specified value to epoch from seconds.
        /// </summary>
        /// <param name="source">The source.</param>
        public static long ToEpochSeconds( this DateTimeOffset source )
        {
            return Convert.ToInt64( source.ToUniversalTime().Subtract( BaseDate ).TotalSeconds );
        }

        /// <summary>
        /// Gets the beginning of the week (Monday is the default week start).
        /// </summary>
        /// <param name="source">The current DateTime instance.</param>
        /// <returns>A DateTime representing the first day of the current week.</returns>
        public static DateTimeOffset GetStartOfCurrentWeek( this DateTimeOffset source )
        {
            return source.GetStartOfCurrentWeek( DayOfWeek.Monday );
        }

        /// <summary>
        /// Gets the beginning of the week.
        /// </summary>
        /// <param name="source">The current DateTime instance.</param>
        /// <param name="startOfWeek">An arbitrary day of week that represents the start of a week.</param>
        /// <returns>A DateTime representing the first day of the current week.</returns>
        public static DateTimeOffset GetStartOfCurrentWeek( this DateTimeOffset source, DayOfWeek startOfWeek )
        {
            // Assumption: DayOfWeek enumeration is a sequential, ordinal enum.
            var difference = source.DayOfWeek - startOfWeek;
            // Wraps a negative gap into the previous week. For example, a Sunday with a Monday
            // start moves back six days.
            if ( difference < 0 )
            {
                difference += 7;
            }

            // The result has the time of day dropped.
            return new DateTimeOffset( source.AddDays( -1 * difference ).Date, source.Offset );
        }

        /// <summary>
        /// Gets the first day of month for the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        public static DateTimeOffset GetFirstDayOfMonth( this DateTimeOffset source )
        {
            // Keeps the source offset, so the result is midnight in the same offset rather than in
            // UTC.
            return new DateTimeOffset( source.Year, source.Month, 1, 0, 0, 0, source.Offset );
        }

        /// <summary>
        /// Gets the last day of month for the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>A DateTimeOffset representing the last day of the month.</returns>
        public static DateTimeOffset GetLastDayOfMonth( this DateTimeOffset source )
        {
            var firstDay = source.GetFirstDayOfMonth();
            // Stepping to the next month and back one day handles months of different lengths and
            // leap years.
            firstDay = firstDay.AddMonths( 1 );

            return firstDay.AddDays( -1 );
        }

        /// <summary>
        /// Gets the given day of the week within the Sunday-based week of the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <param name="day">The day.</param>
        /// <returns>A DateTimeOffset representing the given day of the week.</returns>
        public static DateTimeOffset GetPriorDay( this DateTimeOffset source, DayOfWeek day )
        {
            // The gap can be negative, so the result may lie after the source, for example the
            // Monday after a Sunday source.
            return source.AddDays( -1 * (source.DayOfWeek - day) );
        }

        /// <summary>
        /// Gets the Monday of the Sunday-based week of the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>A DateTimeOffset representing the Monday.</returns>
        public static DateTimeOffset GetPriorMonday( this DateTimeOffset source )
        {
            return source.GetPriorDay( DayOfWeek.Monday );
        }

        /// <summary>
        /// Gets a Sunday prior to the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>A DateTimeOffset representing the most recent prior Sunday.</returns>
        public static DateTimeOffset GetPriorSunday( this DateTimeOffset source )
        {
            return source.GetPriorDay( DayOfWeek.Sunday );
        }

        /// <summary>
        /// Calculates the age in years of the specified value at the current System.DateTimeOffset object.
        /// </summary>
        /// <param name="source">The system date time.</param>
        /// <param name="value">The value.</param>
        /// <returns>The age in years.</returns>
        public static int CalculateAge( this DateTimeOffset source, DateTimeOffset value )
        {
            var age = source.Year - value.Year;

            // Compares only calendar fields in each value's own offset, so the time of day and any
            // offset difference are ignored.
            if ( (source.Month < value.Month) || (source.Month == value.Month && source.Day < value.Day) )
            {
                age--;
            }

            return age;
        }

        /// <summary>
        /// Gets the mlk day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetMLKDay( this DateTimeOffset source )
        {
            return GetMLKDay( source.Year );
        }

        /// <summary>
        /// Gets the presidents day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetPresidentsDay( this DateTimeOffset source )
        {
            return GetPresidentsDay( source.Year );
        }

        /// <summary>
        /// Gets the memorial day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetMemorialDay( this DateTimeOffset source )
        {
            return GetMemorialDay( source.Year );
        }

        /// <summary>
        /// Gets the labor day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetLaborDay( this DateTimeOffset source )
        {
            return GetLaborDay( source.Year );
        }

        /// <summary>
        /// Gets the thanksgiving.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetThanksgiving( this DateTimeOffset source )
        {
            return GetThanksgiving( source.Year );
        }

        /// <summary>
        /// Gets the easter.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetEaster( this DateTimeOffset source )
        {
            return GetEaster( source.Year );
        }

        /// <summary>
        /// Gets the mlk day.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DateTimeOffset GetMLKDay( int year )
        {
            // Third Monday of January. All holiday dates built here use the local zone's standard
            // offset, so daylight saving is never applied.
            var days = new List<DateTimeOffset>();
            for ( var i = 1; i < 32; i++ )
            {
                days.Add( new DateTimeOffset( year, 1, i, 0, 0, 0, TimeZoneInfo.Local.BaseUtcOffset ) );
            }

            return days.Where( day => day.DayOfWeek == DayOfWeek.Monday )
                       .OrderBy( day => day.Day )
                       .Take( 3 ).Last();
        }

        /// <summary>
        /// Gets the presidents day.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DateTimeOffset GetPresidentsDay( int year )
        {
            // Third Monday of February, which always falls on day 21 or earlier.
            var days = new List<DateTimeOffset>();
            for ( var i = 1; i < 28; i++ )
            {
                days.Add( new DateTimeOffset( year, 2, i, 0, 0, 0, TimeZoneInfo.Local.BaseUtcOffset ) );
            }

            return days.Where( day => day.DayOfWeek == DayOfWeek.Monday )
                       .OrderBy( day => day.Day )
                       .Take( 3 ).Last();
        }

        /// <summary>
        /// Gets the memorial day.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DateTimeOffset GetMemorialDay( int year )
        {
            // Last Monday of May.
            var days = new List<DateTimeOffset>();
            for ( var i = 1; i < 32; i++ )
            {
                days.Add( new DateTimeOffset( year, 5, i, 0, 0, 0, TimeZoneInfo.Local.BaseUtcOffset ) );
            }

            return days.Where( day => day.DayOfWeek == DayOfWeek.Monday )
                       .OrderByDescending( day => day.Day )
                       .First();
        }

        /// <summary>
        /// Gets the labor day.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DateTimeOffset GetLaborDay( int year )
        {
            // First Monday of September.
            var days = new List<DateTimeOffset>();
            for ( var i = 1; i < 31; i++ )
            {
                days.Add( new DateTimeOffset( year, 9, i, 0, 0, 0, TimeZoneInfo.Local.BaseUtcOffset ) );
            }

            return days.Where( d => d.DayOfWeek == DayOfWeek.Monday )
                       .OrderBy( d => d.Day )
                       .First();
        }

        /// <summary>
        /// Gets the thanksgiving.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DateTimeOffset GetThanksgiving( int year )
        {
            // Fourth Thursday of November, which always falls on day 28 or earlier.
            var days = new List<DateTimeOffset>();
            for ( var i = 1; i < 31; i++ )
            {
                days.Add( new DateTimeOffset( year, 11, i, 0, 0, 0, TimeZoneInfo.Local.BaseUtcOffset ) );
            }

            return days.Where( day => day.DayOfWeek == DayOfWeek.Thursday )
                       .OrderBy( day => day.Day )
                       .Take( 4 ).Last();
        }

        /// <summary>
        /// Gets the easter.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        /// <remarks>Delambre's method for Gregorian Easter</remarks>
        public static DateTimeOffset GetEaster( int year )
        {
            // This follows the same steps as the DateTime overload. For example, 2024 gives day
            // 31, which is 31 March.
            var century = year/100;
            var metonicNumber = year%19;
            var a = (century - 15)/2 + 202 - 11*metonicNumber;

            var falseCenturies = new List<int> { 21, 24, 25, 27, 28, 29, 30, 31, 32, 34, 35, 38 };
            if ( falseCenturies.Contains( century ) )
            {
                a = a - 1;
            }

            falseCenturies = new List<int> { 33, 36, 37, 39, 40 };
            if ( falseCenturies.Contains( century ) )
            {
                a = a - 2;
            }

            a %= 30;

            var b = a + 21;
            if ( a == 29 )
            {
                b = b - 1;
            }

            if ( (a == 28) && (metonicNumber > 10) )
            {
                b = b - 1;
            }

            var weekday = (b - 19)%7;
            var c = (40 - century)%4;
            if ( c == 3 )
            {
                c = c + 1;
            }

            if ( c > 1 )
            {
                c = c + 1;
            }

            var yearOfCentury = year%100;
            var d = (yearOfCentury + yearOfCentury/4)%7;
            var e = (20 - weekday - c - d)%7 + 1;
            // Days are counted from 1 March, so values above 31 fall in April.
            var day = b + e;

            int month;
            if ( day > 31 )
            {
                day = day - 31;
                month = 4;
            }
            else
            {
                month = 3;
            }

            // Midnight at the local standard offset, regardless of daylight saving on that date.
            return new DateTimeOffset( year, month, day, 0, 0, 0, TimeZoneInfo.Local.BaseUtcOffset );
        }

        /// <summary>
        ///     Minuteses the since midnight.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static int MinutesSinceMidnight( this DateTimeOffset source )
        {
            return source.Hour*60 + source.Minute;
        }

        /// <summary>
        ///     Minuteses the until midnight.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static int MinutesUntilMidnight( this DateTimeOffset source )
        {
            // Exactly midnight gives 1440.
            return 1440 - source.MinutesSinceMidnight();
        }

        /// <summary>
        /// Get's the next half hour from the specific time
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTimeOffset GetNextHalfHour( this DateTimeOffset source )
        {
            // A time exactly at :30 moves to the next hour. The source offset is kept.
            if ( source.Minute < 30 )
            {
                return new DateTimeOffset( source.Year, source.Month, source.Day, source.Hour, 30, 0, 0, source.Offset );
            }

            // AddHours carries into the next day when needed, for example 23:45 becomes 00:00 on
            // the next day.
            var temp = source.AddHours( 1 );
            return new DateTimeOffset( temp.Year, temp.Month, temp.Day, temp.Hour, 0, 0, 0, temp.Offset );
        }

        /// <summary>
        /// Rounds up to the nearest interval.
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <param name="ts">The ts.</param>
        /// <returns></returns>
        public static DateTimeOffset RoundUp( this DateTimeOffset dt, TimeSpan ts )
        {
            // Integer division rounds the tick count up to a multiple of ts. For example, 10:07
            // with 15 minutes gives 10:15, and an exact multiple stays unchanged. A zero ts throws
            // DivideByZeroException.
            return new DateTimeOffset( (dt.Ticks + ts.Ticks - 1)/ts.Ticks*ts.Ticks, dt.Offset );
        }

        /// <summary>
        /// Gets the possible time zones.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static IEnumerable<TimeZoneInfo> PossibleTimeZones( this DateTimeOffset source )
        {
            var offset = source.Offset;
            // Compares each zone's offset at the source clock time, so daylight saving is taken
            // into account. Several zones can match, or none.
            return TimeZoneInfo.GetSystemTimeZones().Where( t => t.GetUtcOffset( source.DateTime ).Equals( offset ) );
        }

        /// <summary>
        /// Gets the possible US time zones.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static IEnumerable<TimeZoneInfo> PossibleUSTimeZones( this DateTimeOffset source )
        {
            var possibleTimeZones = source.PossibleTimeZones();
            // An empty input is returned as is.
            if ( possibleTimeZones.Count() == 0 )
            {
                return possibleTimeZones;
            }

            // Keeps only zones whose Id is in s_USTimeZoneIds.
            return possibleTimeZones.Where( x => s_USTimeZoneIds.Contains( x.Id, StringComparer.OrdinalIgnoreCase ) );
        }

        /// <summary>
        /// To the short date string.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public static string ToShortDateString( this DateTimeOffset date )
        {
            // The pattern comes from the current thread culture.
            return date.ToString( DateTimeFormatInfo.CurrentInfo.ShortDatePattern );
        }

        /// <summary>
        /// To the short time string.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public static string ToShortTimeString( this DateTimeOffset date )
        {
            return date.ToString( DateTimeFormatInfo.CurrentInfo.ShortTimePattern );
        }
    }
}
