using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace SyleVel.Extensions
{
    [EditorBrowsable( EditorBrowsableState.Never )]
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Unix epoch in UTC. Both epoch methods measure from it after converting the source to
        /// UTC.
        /// </summary>
        internal static readonly DateTime BaseDate = new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc );

        /// <summary>
        ///     Converts the specified value to epoch ms.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static long ToEpochMS( this DateTime source )
        {
            // A source with Unspecified kind is treated as local time by ToUniversalTime.
            // Convert.ToInt64 rounds the fractional milliseconds to the nearest whole value
            // instead of truncating.
            return Convert.ToInt64( source.ToUniversalTime().Subtract( BaseDate ).TotalMilliseconds );
        }

        /// <summary>
        ///     Converts the specified value to epoch from seconds.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static long ToEpochSeconds( this DateTime source )
        {
            // The seconds value is rounded, not floored, so 1.5 s past the epoch gives 2.
            return Convert.ToInt64( source.ToUniversalTime().Subtract( BaseDate ).TotalSeconds );
        }

        /// <summary>
        /// Gets the beginning of the week (Monday is the default week start).
        /// </summary>
        /// <param name="source">The current DateTime instance.</param>
        /// <returns>A DateTime representing the first day of the current week.</returns>
        public static DateTime GetStartOfCurrentWeek( this DateTime source )
        {
            return source.GetStartOfCurrentWeek( DayOfWeek.Monday );
        }

        /// <summary>
        /// Gets the beginning of the week.
        /// </summary>
        /// <param name="source">The current DateTime instance.</param>
        /// <param name="startOfWeek">An arbitrary day of week that represents the start of a week.</param>
        /// <returns>A DateTime representing the first day of the current week.</returns>
        public static DateTime GetStartOfCurrentWeek( this DateTime source, DayOfWeek startOfWeek )
        {
            // Assumption: DayOfWeek enumeration is a sequential, ordinal enum.
            var difference = source.DayOfWeek - startOfWeek;

            // Wraps a negative gap into the previous week. For example, a Sunday with a Monday
            // start gives 0 - 1 = -1, which becomes 6, so the result is six days back.
            if ( difference < 0 )
            {
                difference += 7;
            }

            // Going back never crosses into the next week. The time of day is dropped after the
            // subtraction.
            return source.AddDays( -1 * difference ).Date;
        }

        /// <summary>
        /// Gets the first day of month for the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>
        ///  A DateTime representing the first day of the month.
        /// </returns>
        public static DateTime GetFirstDayOfMonth( this DateTime source )
        {
            // The time of day is dropped and the result has Unspecified kind, whatever the kind of
            // the source.
            return new DateTime( source.Year, source.Month, 1 );
        }

        /// <summary>
        /// Gets the last day of month for the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>A DateTime representing the last day of the month.</returns>
        public static DateTime GetLastDayOfMonth( this DateTime source )
        {
            var firstDay = source.GetFirstDayOfMonth();
            // Stepping to the next month and back one day handles months of 28 to 31 days and leap
            // years without a lookup.
            firstDay = firstDay.AddMonths( 1 );

            return firstDay.AddDays( -1 );
        }

        /// <summary>
        /// Gets the given day of the week within the Sunday-based week of the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <param name="day">The day.</param>
        /// <returns>A DateTime representing the given day of the week.</returns>
        public static DateTime GetPriorDay( this DateTime source, DayOfWeek day )
        {
            // The gap can be negative, so the result may lie after the source. For example, a
            // Sunday source with day Monday gives -(0 - 1) = +1, the following Monday.
            return source.AddDays( -1 * (source.DayOfWeek - day) );
        }

        /// <summary>
        /// Gets the Monday of the Sunday-based week of the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>A DateTime representing the Monday.</returns>
        public static DateTime GetPriorMonday( this DateTime source )
        {
            return source.GetPriorDay( DayOfWeek.Monday );
        }

        /// <summary>
        /// Gets a Sunday prior to the specified date.
        /// </summary>
        /// <param name="source">An arbitrary date.</param>
        /// <returns>A DateTime representing the most recent prior Sunday.</returns>
        public static DateTime GetPriorSunday( this DateTime source )
        {
            return source.GetPriorDay( DayOfWeek.Sunday );
        }

        /// <summary>
        /// Calculates the age in years of the specified value at the current System.DateTime object.
        /// </summary>
        /// <param name="source">The system date time.</param>
        /// <param name="value">The value.</param>
        /// <returns>The age in years.</returns>
        public static int CalculateAge( this DateTime source, DateTime value )
        {
            var age = source.Year - value.Year;

            // Subtracts one year when the anniversary has not yet come in the source year. For
            // example, value 2000-03-15 and source 2024-03-14 gives 23. A 29 Feb value only counts
            // from 1 March in non-leap years.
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
        public static DateTime GetMLKDay( this DateTime source )
        {
            return GetMLKDay( source.Year );
        }

        /// <summary>
        /// Gets the presidents day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTime GetPresidentsDay( this DateTime source )
        {
            return GetPresidentsDay( source.Year );
        }

        /// <summary>
        /// Gets the memorial day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTime GetMemorialDay( this DateTime source )
        {
            return GetMemorialDay( source.Year );
        }

        /// <summary>
        /// Gets the labor day.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTime GetLaborDay( this DateTime source )
        {
            return GetLaborDay( source.Year );
        }

        /// <summary>
        /// Gets the thanksgiving.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTime GetThanksgiving( this DateTime source )
        {
            return GetThanksgiving( source.Year );
        }

        /// <summary>
        /// Gets the easter.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTime GetEaster( this DateTime source )
        {
            return GetEaster( source.Year );
        }            
        
        /// <summary>
        /// Gets the mlk day.
        /// </summary>
        /// <param name="year">The year.</param>
        /// <returns></returns>
        public static DateTime GetMLKDay( int year )
        {
            // Third Monday of January. The loop builds every January date and the query keeps the
            // Mondays.
            var days = new List<DateTime>();
            for ( var i = 1; i < 32; i++ )
            {
                days.Add( new DateTime( year, 1, i ) );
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
        public static DateTime GetPresidentsDay( int year )
        {
            // Third Monday of February. That Monday always falls on day 21 or earlier, so the loop
            // stops short of the month's end.
            var days = new List<DateTime>();
            for ( var i = 1; i < 28; i++ )
            {
                days.Add( new DateTime( year, 2, i ) );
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
        public static DateTime GetMemorialDay( int year )
        {
            // Last Monday of May, taken by sorting Mondays by day, highest first.
            var days = new List<DateTime>();
            for ( var i = 1; i < 32; i++ )
            {
                days.Add( new DateTime( year, 5, i ) );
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
        public static DateTime GetLaborDay( int year )
        {
            // First Monday of September, which always falls within the first seven days.
            var days = new List<DateTime>();
            for ( var i = 1; i < 31; i++ )
            {
                days.Add( new DateTime( year, 9, i ) );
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
        public static DateTime GetThanksgiving( int year )
        {
            // Fourth Thursday of November, which always falls on day 28 or earlier.
            var days = new List<DateTime>();
            for ( var i = 1; i < 31; i++ )
            {
                days.Add( new DateTime( year, 11, i ) );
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
        public static DateTime GetEaster( int year )
        {
            // For example, 2024 gives century 20, metonicNumber 10, a = 94 % 30 = 4, b = 25,
            // weekday 6, c 0, d 2 and e 6. The result is day 31, which is 31 March.
            var century = year/100;
            var metonicNumber = year%19;
            var a = (century - 15)/2 + 202 - 11*metonicNumber;

            // Centuries that need the epact lowered by one. Centuries not listed in either list
            // get no correction.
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
            // Moves the paschal full moon back one day in the a = 29 case, and in the a = 28 case
            // when metonicNumber is above 10.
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
            // e is 1 to 7, so Easter is the Sunday strictly after day b.
            var e = (20 - weekday - c - d)%7 + 1;
            var day = b + e;

            int month;
            // Days are counted from 1 March, so 32 and above roll over into April.
            if ( day > 31 )
            {
                day = day - 31;
                month = 4;
            }
            else
            {
                month = 3;
            }

            return new DateTime( year, month, day );
        }
        
        /// <summary>
        ///     Minuteses the since midnight.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static int MinutesSinceMidnight( this DateTime source )
        {
            return source.Hour*60 + source.Minute;
        }

        /// <summary>
        ///     Minuteses the until midnight.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static int MinutesUntilMidnight( this DateTime source )
        {
            // Exactly midnight gives 1440, not 0.
            return 1440 - source.MinutesSinceMidnight();
        }

        /// <summary>
        /// Get's the next half hour from the specific time
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static DateTime GetNextHalfHour( this DateTime source )
        {
            // A time exactly at :30 moves to the next hour and a time at :00 moves to :30. Seconds
            // and milliseconds are dropped either way.
            if ( source.Minute < 30 )
            {
                return new DateTime( source.Year, source.Month, source.Day, source.Hour, 30, 0, 0, source.Kind );
            }

            // AddHours carries into the next day, month or year. For example, 23:45 on 31 Dec
            // gives 00:00 on 1 Jan.
            var temp = source.AddHours( 1 );
            return new DateTime( temp.Year, temp.Month, temp.Day, temp.Hour, 0, 0, 0, temp.Kind );
        }

        /// <summary>
        /// To the short date string.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public static string ToShortDateString( this DateTime date )
        {
            // Uses the current thread culture's pattern, so the output varies by culture.
            return date.ToString( DateTimeFormatInfo.CurrentInfo.ShortDatePattern );
        }

        /// <summary>
        /// To the short time string.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public static string ToShortTimeString( this DateTime date )
        {
            return date.ToString( DateTimeFormatInfo.CurrentInfo.ShortTimePattern );
        }        
    }
}
