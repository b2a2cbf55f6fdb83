/*
 * Checks that a string value's length lies between MinimumLength and MaximumLength, with both
 * bounds inclusive; null returns false.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    public class IsLenghtValidRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public int MinimumLength { get; set; }

        public int MaximumLength { get; set; }

        public bool Check(T value)
        {
            if (value == null)
            {
                return false;
            }

            var stringValue = value as string;

            // With Minimum 2 and Maximum 5, lengths 2 to 5 pass while 1 and 6 fail. Both bounds
            // default to 0, which allows only the empty string.
            return stringValue.Length >= MinimumLength && !(stringValue.Length > MaximumLength);
        }
    }
}
