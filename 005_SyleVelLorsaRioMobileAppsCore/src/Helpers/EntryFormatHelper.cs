/*
 * Formats text typed into entry fields. Digits become a date mask with slashes after the second
 * and fourth digits. A ten-digit run is shown as a US phone number. On iOS only, typographic
 * quotes and dashes are replaced with plain ASCII characters.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using System.Text;
using System.Text.RegularExpressions;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public static class EntryFormatHelper
    {
        /// <summary>
        /// Takes the entry's new text and its previous text and returns the new text as digits with
        /// slashes. For example, "1225202" becomes "12/25/202", "123" becomes "12/3", and "12"
        /// stays "12".
        /// </summary>
        public static string FormatDate(string newText, string oldText)
        {
            var numericText = newText;

            // Handle Back  
            if (numericText?.Length > oldText?.Length + 1)
            {
                // When the text grew by more than one character at once, such as a paste of
                // "12252024" over "1", the previous text is kept instead.
                numericText = oldText;
            }

            // Handle Type  
            if (numericText?.Length > newText?.Length + 1)
            {
                numericText = newText;
            }

            // Limit to 10 characters  
            if (numericText.Length > 10)
            {
                // The length is capped before the slashes are stripped, so text that already has
                // slashes keeps at most eight digits. For example, "12/25/20245" is cut to
                // "12/25/2024", which leaves "12252024".
                numericText = numericText.Substring(0, 10);
            }

            // Only numbers  
            numericText = new Regex("\\D").Replace(numericText, string.Empty);
            if (numericText.Length > 10)
            {
                numericText = numericText.Substring(0, 10);
            }

            // Parse numeric field into date  
            if (numericText.Length >= 5)
            {
                // Five or more digits get both slashes, so "12252024" becomes "12/25/2024".
                numericText = $"{numericText.Substring(0, 2)}/{numericText.Substring(2, 2)}/{numericText.Substring(4)}";
            }
            else if (numericText.Length >= 3)
            {
                // Three or four digits get one slash, so "122" becomes "12/2".
                numericText = numericText.Substring(0, 2) + "/" + numericText.Substring(2);
            }
            else
            {
                // Zero to two digits are returned as they are.
                numericText = $"{numericText.Substring(0)}";
            }

            return numericText;
        }


        /// <summary>
        /// Only the first run of ten consecutive digits is reformatted, so "5551234567" becomes
        /// "(555) 123-4567". Numbers without such a run pass through unchanged. A null phone or an
        /// empty number gives an empty string.
        /// </summary>
        public static string FormatPhoneNumberUSA(PhoneNumber RawPhoneNumber)
        {
            var FormattedPhone = string.Empty;
            if (!string.IsNullOrEmpty(RawPhoneNumber?.Number))
            {
                FormattedPhone = Regex.Replace(RawPhoneNumber.Number, @"(\d{3})(\d{3})(\d{4})", "($1) $2-$3");
            }
            return FormattedPhone;
        }

        public static string UndoSmartPunctuation(this string input)
        {
            // On other platforms the input is returned untouched, even when it is null.
            if (SyleVel.LorsaRio.Maui.App.isiOS == false)
            {
                return input;
            }

            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            // The em dash expands to two characters, so the builder can grow past its initial
            // capacity.
            var result = new StringBuilder(input.Length);

            foreach (var ch in input)
            {
                switch (ch)
                {
                    case '“':  // UNICODE: left double quote → straight double quote
                    case '”':  // right double quote → straight double quote
                        result.Append('"');
                        break;

                    case '‘':  // left single quote → straight single quote
                    case '’':  // right single quote → straight single quote
                        result.Append('\'');
                        break;

                    case '–':  // en dash → straight dash
                        result.Append('-');
                        break;

                    case '—':  // em dash → double dash
                        result.Append("--");
                        break;

                    default:
                        result.Append(ch);
                        break;
                }
            }

            return result.ToString();
        }

    }
}
