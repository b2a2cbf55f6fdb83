using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Validation Rule to check if a value is true.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class IsValueTrueRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            // Passes for "true" in any case and fails for "false". Any other text throws
            // FormatException, and a null value becomes empty text, so it throws too.
            return bool.Parse($"{value}");
        }
    }
}
