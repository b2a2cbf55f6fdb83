/*
 * Extends AdditionalCoverage with ordering, heading and premium text. It derives a per-installment
 * premium from TotalPremium, dividing by an installment count that is static and so shared by
 * every instance.
 */
using System;
using System.Globalization;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class AncillaryProduct : AdditionalCoverage
    {
        public int DisplayOrder { get; set; }

        public string TotalPremium { get; set; }

        public string MonthlyPremium
        {
            get
            {
                // Only digits and the current culture's currency symbol are accepted. Null, or
                // text with a decimal point, group separator, sign or spaces, fails to parse and
                // gives the unformatted "0".
                if (!decimal.TryParse(TotalPremium, NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out var result))
                {
                    return "0";
                }

                // Ceiling rounds up and C0 formats whole currency: "1201" over 6 installments is
                // 200.17, shown as 201. A count of 0 divides by 1.
                return Math.Ceiling(result / (NumberOfInstallments == 0 ? 1 : NumberOfInstallments)).ToString("C0");
            }
        }

        /// <summary>
        /// Static, so setting it anywhere changes MonthlyPremium on every instance until it is set
        /// again.
        /// </summary>
        public static int NumberOfInstallments { get; set; }

        public bool IsDisabled { get; set; }

        public string Heading { get; set; }

        public string Information { get; set; }
        public static int TermLength { get; set; }
        public bool IsSelectedBeforeReports { get; set; } = false;
    }
}
