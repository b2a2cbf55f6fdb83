/*
 * Date helpers: an age floored at one, a month-based expiration date, an inclusive range test, and
 * a test that excludes DateTime's extreme values.
 */
using System;

namespace SyleVel.Standard.Models.Extensions;

public static class DateTimeExtensions
{
    public static int CalculateAge(this DateTime date, int year)
    {
        return Math.Max(1, date.Year - year);
    }

    public static DateTime CalculateExpirationDate(this DateTime effectiveDate, int termInMonths)
    {
        var date = effectiveDate.AddMonths(termInMonths);
        // AddMonths clamps to the month's end, so Jan 31 plus one month gives Feb 28 in a non-leap
        // year; the day mismatch then moves it to Mar 1.
        if (effectiveDate.Day != date.Day)
        {
            date = date.AddDays(1);
        }

        return date;
    }

    public static bool IsDateBetween(this DateTime effectiveDate, DateTime startDate, DateTime endDate)
    {
        return (startDate <= effectiveDate) && (effectiveDate <= endDate);
    }

    public static bool IsValidDate(this DateTime date)
    {
        return (DateTime.MinValue < date) && (date < DateTime.MaxValue);
    }
}
