/*
 * Display helpers. They format the first number in a string as currency, give nullable dates a
 * fallback of the current local time, and cut a policy number at its first hyphen.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// The text is returned unchanged if it already ends with the suffix, or if there is no
        /// suffix and it starts with "$". For example, "1500" with suffix "mo" becomes "$1,500 mo"
        /// in en-US.
        /// </summary>
        public static string FormatCost(this string rawValue, string suffixValue = "")
        {
            if (string.IsNullOrEmpty(rawValue))
                rawValue = "";
            var noSuffix = string.IsNullOrEmpty(suffixValue);

            if ((!noSuffix && rawValue.EndsWith(suffixValue)) ||
                ((noSuffix && rawValue.StartsWith("$"))))
                return rawValue;

            // At least two characters are needed to match, so a single digit such as "5" returns
            // unchanged. The lazy dot still lets "12.50" match whole.
            var match = Regex.Match(rawValue, @"\$?[0-9,]+\.??\d+");
            var strVal = match.Value;

            if (string.IsNullOrEmpty(strVal))
                return rawValue;

            if (strVal.StartsWith("$"))
                return rawValue;

            Decimal dcmVal;
            Decimal.TryParse(strVal, out dcmVal);
            var result = dcmVal.ToString("C", CultureInfo.CurrentCulture);
            // Only an exact ".00" ending is trimmed, so "$12.50" keeps its cents.
            if (result.EndsWith(".00"))
                result = result.Remove(result.Length - 3);
            if (string.IsNullOrEmpty(result))
                return rawValue;

            // Every occurrence of the matched text is replaced, not only the first.
            result = rawValue.Replace(strVal, result);
            if (!string.IsNullOrEmpty(suffixValue))
                result = result + " " + suffixValue;
            return result;
        }

        /// <summary>
        /// A null date is treated as the current local time.
        /// </summary>
        public static DateTime AddDays(this DateTime? baseDate, int daysToAdd)
        {
            return baseDate.GetValueOrDefault(DateTime.Now).AddDays(daysToAdd);
        }

        public static string ToShortDateString(this DateTime? baseDate)
        {
            return baseDate.GetValueOrDefault(DateTime.Now).ToShortDateString();
        }

        public static string GetRootPolicyNumber(this IPolicy PolicyObject)
        {
            // A null policy gives an empty string, and "ABC123-01" becomes "ABC123".
            string Retval = PolicyObject?.PolicyNumber ?? string.Empty;
            int splitPoint = Retval.IndexOf("-");
            if (splitPoint >= 0)
            {
                Retval = Retval.Substring(0, splitPoint);
            }
            return Retval;
        }
    }
}
