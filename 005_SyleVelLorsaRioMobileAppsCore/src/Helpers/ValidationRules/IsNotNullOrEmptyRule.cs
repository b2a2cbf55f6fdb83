using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Validation Rule to check if a value is not null or empty.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
            {
                return false;
            }
            else
            {
                // The value's string form is what gets tested. Whitespace-only text fails, and a
                // non-string value passes unless its ToString is blank.
                return !string.IsNullOrWhiteSpace($"{value}");
            }
        }
    }
}
