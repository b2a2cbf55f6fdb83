/*
 * Passes a value whose ToString output is one or more ASCII digits. The int 42 and the string
 * "007" pass, while "-5", "4.2", "" and null fail.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using System.Text.RegularExpressions;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Validation Rule to check if a string value is Numeric.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class IsNumericRule<T> : IValidationRule<T>
    {
        private readonly Regex _regex = new("^[0-9]+$");

        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            if (value == null)
                return false;
            // The anchors and the + quantifier mean any sign, separator or space anywhere rejects
            // the value.
            if (_regex.IsMatch(value.ToString()))
            {
                return true;
            }
            return false;
        }
    }
}
