/*
 * Accepts a birth-date string only when it parses with the invariant culture and the person is at
 * least 18 years old today.
 */
using System.Globalization;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    public class HasValidBirthDateRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            // A failed parse leaves DateTime.MinValue, whose year 1 fails the range check below.
            // Unparsable or non-string input therefore returns false.
            _ = DateTime.TryParse(value as string, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateOfBirth);

            var today = DateTime.Today;
            var age = today.Year - dateOfBirth.Year;

            // The birth year must lie between 1900 and the current year.
            if ((dateOfBirth.Year < 1900 || dateOfBirth.Year > today.Year))
            {
                return false;
            }

            // Takes off a year when this year's birthday is still ahead. Example: born in June 18
            // years ago and today is in March, the year gap is 18 but age becomes 17, so the check
            // fails.
            if (dateOfBirth.Date > today.AddYears(-age))
                age--;

            return age >= 18;
        }
    }
}
