/*
 * Accepts a month/year expiry string when that month is the current month or later and less than
 * 100 years ahead. Both dates are set to the 1st of their month, so any day in the current month
 * counts as not expired.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using System;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    public class IsValidFutureMMYY<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            var inputDate = value as string;
            var isValid = false;

            if (string.IsNullOrEmpty(inputDate))
            {
                return isValid;
            }

            // Only the last two slash-separated segments are used, trimmed, as month and year.
            // Text with no slash fails.
            var inputDateArray = inputDate.Split('/');
            if (inputDateArray.Length > 1)
            {
                var inputDateArrayLength = inputDateArray.Length;
                var middleValue = "/01/";
                var dateFormat = "MM/dd/yyyy";

                isValid = DateTime.TryParseExact($"{inputDateArray[inputDateArrayLength - 2].Trim()}{middleValue}{inputDateArray[inputDateArrayLength - 1].Trim()}", dateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var Date);

                if (isValid)
                {
                    var today = DateTime.Now;

                    DateTime.TryParseExact($"{today.Month:00}{middleValue}{today.Year}", dateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var currentDate);
                    // The year gap is compared by calendar year alone, so a year 99 ahead passes
                    // and a year 100 ahead fails.
                    isValid = Date >= currentDate && Date.Year - currentDate.Year < 100;
                }
            }

            return isValid;
        }
    }
}
