/*
 * Turns a coverage limit value into display text for a binding value converter. Convert turns the
 * value into a string and passes it through PreProcess, then PostProcess, then a final
 * zero-deductible check. PreProcess chooses a formatter by prefix: per person/per accident, per
 * day/maximum, a value already holding two dollar amounts, or any other amount. Each of these
 * formatters hands its numeric pieces to FormatCost, which writes them as currency in the current
 * culture. GetPolicyTermData reads the current policy's state and product and plays no part in the
 * formatting path.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SyleVel.LorsaRio.MobileApps.Core.Converters
{
    public partial class PolicyCoverageValueTextConverter : IValueConverter
    {
        /// <summary>
        /// Returns null for null input and a string for any other input.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            var limit = PreProcess(value, parameter);
            limit = PostProcess(limit);
            // FormatCost leaves single-digit amounts alone, so "0 Deductible" comes back as "0
            // Deductible" and gets its dollar sign here, giving "$0 Deductible".
            if (limit.StartsWith('0') && limit.Contains("Deductible"))
            {
                limit = "$" + limit;
            }
            return limit;
        }

        /// <summary>
        /// Spells out the per-person/per-accident and per-day/maximum limits, leaves a value that
        /// already carries two amounts ("$100/$300") as it is, and formats any other amount.
        /// </summary>
        private string PreProcess(object value, object parameter)
        {
            var limitValue = value.ToString();
            if (limitValue.StartsWith("PerPersonPerAccident:"))
            {
                return FormatPerPersonPerAccident(limitValue);
            }
            if (limitValue.StartsWith("PerDayTillMaximum:"))
            {
                return FormatPerDayTillMaximum(limitValue);
            }

            // A value such as "$100/$300" is shown as it is, and FormatAmount's "{0}" fallback
            // also returns its text unchanged.
            return IsLimitValue(limitValue) ? limitValue : FormatAmount(limitValue, "{0}");
        }

        private string PostProcess(string value)
        {
            // The trim is used only for the check, and the replace collapses every "$$" in the
            // value, not just a leading one.
            if (value.Trim().StartsWith("$$"))
            {
                value = value.Replace("$$", "$");
            }

            return value;
        }

        private async Task<PolicyTermData> GetPolicyTermData()
        {
            // Other brands get an empty result, whose WasPopulated is false.
            if (!App.IsBrandEncompass && !App.IsBrandJALTARIX360)
            {
                return new PolicyTermData();
            }

            var stateManager = App.Services.GetService<IServiceProvider>().GetRequiredService<StateManagerContainer>();
            var policy = await PolicyHelpers.GetPolicyByTerm(PolicyTerm.Current);
            if (policy == null)
            {
                return new PolicyTermData();
            }

            // ToUpper runs only on non-null fields, and a null field stays null.
            var State = policy.State?.ToUpper();
            var Product = policy.Product?.ToUpper();
            var SubProduct = policy.SubProduct?.ToUpper();
            return new PolicyTermData(true, State, Product, SubProduct);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter works in one direction only, so a binding must not push values back
            // through it.
            throw new NotImplementedException();
        }

        bool IsLimitValue(string value)
        {
            // A value counts as already formatted when it holds at least two dollar signs.
            var firstDollarSign = value.IndexOf("$");
            if (firstDollarSign < 0)
            {
                return false;
            }

            var postFirstSign = value.Substring(firstDollarSign + 1);
            var secondDollarSign = postFirstSign.IndexOf("$");
            if (secondDollarSign < 0)
            {
                return false;
            }

            return true;
        }
        string FormatAmount(string limitValue, string limit)
        {
            // Keeps digits and punctuation such as ',', '.', '/' and '%', and stops at the first
            // space.
            var digits = GetDigitsOnly(limitValue);

            if (limitValue.IndexOf("/") >= 0)
            {
                // A "w/0" value is kept whole so that its slash is not treated as a separator
                // between two amounts.
                if (limitValue.IndexOf("w/0") >= 0)
                {
                    limitValue = limitValue.Replace("w/0", "w/$0");
                }
                else
                {
                    digits = string.Empty;
                    // Under en-US, "100/300" becomes "$100/$300", with each part formatted
                    // separately.
                    var splitValues = limitValue.Split('/');
                    foreach (var val in splitValues)
                    {
                        digits += FormatCost(val) + "/";
                    }

                    return digits.TrimEnd('/');
                }
            }
            else
            {
                // An amount that already has a dollar sign and a separator, such as "$1,000", is
                // returned unchanged by the fallback below.
                if (limitValue.IndexOf("$") >= 0 && (limitValue.IndexOf(",") >= 0 || limitValue.IndexOf(".") >= 0))
                {
                    digits = string.Empty;
                }
            }

            if (string.IsNullOrEmpty(digits))
            {
                return string.Format(limit, limitValue);
            }

            // Under en-US, "500 Deductible" gives digits "500". That formats to "$500", and the
            // rest of the text is " Deductible", so the result is "$500 Deductible".
            return FormatCost(digits) + limitValue.Replace(digits, string.Empty).Replace("$", string.Empty).Replace("w/0", "w/$0").Replace("%.", "%");
        }

        string FormatCost(string rawValue, string suffixValue = "")
        {
            if (string.IsNullOrEmpty(rawValue))
            {
                rawValue = "";
            }
            // Text that already ends with the given suffix, or with no suffix already starts with
            // "$", is treated as formatted.
            if ((!string.IsNullOrEmpty(suffixValue) && rawValue.EndsWith(suffixValue)) ||
                (string.IsNullOrEmpty(suffixValue) && rawValue.StartsWith("$")))
            {
                return rawValue;
            }

            // The pattern needs at least two digits, so a single digit such as "0" finds no match
            // and is returned as it was.
            var match = Regex.Match(rawValue, @"\$?[0-9,]+\.??\d+").Value;
            if (string.IsNullOrEmpty(match) || match.StartsWith("$"))
            {
                return rawValue;
            }

            Decimal val;
            // If parsing fails, val stays 0.
            Decimal.TryParse(match, out val);

            // Under en-US, 100000 gives "$100,000.00", and the ".00" is removed below.
            var newValue = val.ToString("C", CultureInfo.CurrentCulture);
            if (newValue.EndsWith(".00"))
            {
                newValue = newValue.Remove(newValue.Length - 3);
            }

            if (string.IsNullOrEmpty(newValue))
            {
                return rawValue;
            }

            // Only the matched number is swapped out, so any text around it stays in place.
            newValue = rawValue.Replace(match, newValue);

            if (!string.IsNullOrEmpty(suffixValue))
            {
                newValue = newValue + " " + suffixValue;
            }

            return newValue;
        }

        string FormatPerPersonPerAccident(string limitValue)
        {
            limitValue = limitValue.Remove(0, "PerPersonPerAccident:".Length);
            var isEncompass = App.IsBrandEncompass;
            if (limitValue.IndexOf("/") >= 0)
            {
                // Only the first two parts are used. "100000/300000" gives "$100,000 each person
                // $300,000 each accident" under en-US.
                var perPerson = FormatCost(limitValue.Split("/")[0]);
                var perAccident = FormatCost(limitValue.Split("/")[1]);

                return perPerson + " each person " + perAccident + " each accident";
            }

            // A value without a slash is shown as one per-accident amount.
            var digits = GetDigitsOnly(limitValue);
            if (!string.IsNullOrEmpty(digits))
            {
                digits = FormatCost(digits);
                return digits + " each accident";
            }

            return limitValue;
        }

        string FormatPerDayTillMaximum(string limitValue)
        {
            limitValue = limitValue.Remove(0, "PerDayTillMaximum:".Length);
            if (limitValue.IndexOf("/") >= 0)
            {
                // "50/1500" gives "$50 per day $1,500 maximum" under en-US.
                var perDay = FormatCost(limitValue.Split("/")[0]);
                var maximum = FormatCost(limitValue.Split("/")[1]);

                return perDay + " per day " + maximum + " maximum";
            }

            var digits = GetDigitsOnly(limitValue);
            if (!string.IsNullOrEmpty(digits))
            {
                digits = FormatCost(digits);
                return digits + " per day";
            }

            return limitValue;
        }

        static string GetDigitsOnly(string numString)
        {
            string output = string.Empty;
            for (var i = 0; i < numString.Length; i++)
            {
                // Text after the first space is never scanned, which keeps words such as
                // "Deductible" out of the digits.
                if (numString[i].ToString().Equals(" "))
                    break;
                if (char.IsDigit(numString[i]) || char.IsPunctuation(numString[i]))
                {
                    output += numString[i];
                }
            }
            return output;
        }

        private struct PolicyTermData
        {
            public PolicyTermData(bool populated = false, string state = "", string product = "", string subProduct = "")
            {
                WasPopulated = populated;
                State = state;
                Product = product;
                SubProduct = subProduct;
            }

            public bool WasPopulated { get; set; }
            public string State { get; set; }
            public string Product { get; set; }
            public string SubProduct { get; set; }
        }
    }
}
