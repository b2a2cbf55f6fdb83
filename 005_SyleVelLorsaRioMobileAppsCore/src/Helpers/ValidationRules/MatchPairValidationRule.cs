using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    /// <summary>
    /// Validation Rule to check if the values of a pair of objects are equal.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class MatchPairValidationRule<T> : IValidationRule<ValidatablePair<T>>
    {
        public string ValidationMessage { get; set; }

        public bool Check(ValidatablePair<T> value)
        {
            // Strings are compared ordinally and case-sensitively, so "Abc" and "abc" do not
            // match. Other types use Item1's Equals.
            if (value.Item1.Value is string)
            {
                return string.Equals(value.Item1.Value.ToString(), value.Item2.Value?.ToString(), StringComparison.Ordinal);
            }

            return Equals(value.Item1.Value, value.Item2.Value);
        }
    }
}
