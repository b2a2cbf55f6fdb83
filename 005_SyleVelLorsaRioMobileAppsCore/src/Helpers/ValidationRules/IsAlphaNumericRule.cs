using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using System.Text.RegularExpressions;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Validation Rule to check if a string value is Alphanumeric.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class IsAlphaNumericRule<T> : IValidationRule<T>
    {
        /// <summary>
        /// Matches ASCII letters in either case, digits and underscore, with at least one
        /// character.
        /// </summary>
        private readonly Regex regex = new("^[a-zA-Z0-9_]+$");
        public string ValidationMessage { get; set; }

        public bool Check(T value) => value != null && regex.IsMatch(value.ToString());
    }
}
