/*
 * Validates an email in three stages, returning false at the first one that fails. First
 * MailAddress must parse the text. Then a case-insensitive pattern must match the whole string.
 * Finally the part before the first @ may be at most 64 characters.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using System;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules
{
    public class IsValidEmailRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            try
            {
                // A null value interpolates to an empty string, which MailAddress rejects with
                // ArgumentException, so null returns false here.
                _ = new MailAddress($"{value}");
            }
            catch (Exception ex) when (ex is FormatException or ArgumentNullException or ArgumentException)
            {
                return false;
            }
            var regex = new Regex("^(?!\\.)(\"([^\"\\r\\\\]|\\\\[\"\\r\\\\])*\"|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\\.)\\.)*)(?<!\\.)@[a-z0-9][\\w\\.-]*[a-z0-9]*\\.[a-z][a-z\\.]*[a-z]$", RegexOptions.IgnoreCase);
            var match = regex.Match($"{value}");
            if (match is not { Success: true })
            {
                return false;
            }

            var localPart = $"{value}".Split('@').FirstOrDefault();
            if (localPart?.Length > 64)
            {
                return false;
            }

            return true;
        }
    }
}
