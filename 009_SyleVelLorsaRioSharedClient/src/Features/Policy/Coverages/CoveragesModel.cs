/*
 * Defines the client-side coverage item and a container holding three coverage lists.
 * CoverageModel can be built from three business entities: the Coverages-namespace Coverage, the
 * Policy Coverage and the Policy CoreCoverage. Each overload fills a different subset of fields,
 * and two of them compute FriendlyValue through GetFriendlyValue. Fields an overload does not set
 * stay null, zero or false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using SyleVel.LorsaRio.Models.BusinessEntity.Coverages;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages
{
    /// <summary>
    /// Overload resolution on the parameter type picks which FromBusinessEntity runs, so callers
    /// get the right mapping just by passing the entity.
    /// </summary>
    public class CoverageModel : IFromBusinessEntity<Coverage, CoverageModel>, IFromBusinessEntity<SyleVel.LorsaRio.Models.BusinessEntity.Policy.Coverage, CoverageModel>, IFromBusinessEntity<SyleVel.LorsaRio.Models.BusinessEntity.Policy.CoreCoverage, CoverageModel>
    {
        public string? Name { get; set; }
        public string? FriendlyName { get; set; }
        public string? Description { get; set; }
        public string? Limit { get; set; }
        public decimal Premium { get; set; }
        public string? FriendlyValue { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public string? Type { get; set; }
        public string? Status { get; set; }
        public int UnitNumber { get; set; }

        public string? UnitType
        {
            get; set;
        }
        /// <summary>
        /// Only the CoreCoverage mapping sets this; the other two always leave it false.
        /// </summary>
        public bool IsRemoved { get; set; } = false;
        public string? DeductibleAmount { get; set; }
        public string? DeductibleDisplay { get; set; }

        /// <summary>
        /// Returns limit when printValue is null or empty, a currency-formatted limit when
        /// printValue is the marker text (compared without regard to case), and printValue
        /// unchanged otherwise. For example, printValue "Included" gives "Included", and an empty
        /// printValue with limit "$500" gives "$500".
        /// </summary>
        protected static string GetFriendlyValue(string printValue, string limit)
        {
            if (string.IsNullOrEmpty(printValue)) return limit;

            // When the marker matches, limit must be non-null, because Regex.Replace is called on
            // it.
            if (printValue.Equals("[Print Actual Amount of Coverage from UI]", System.StringComparison.OrdinalIgnoreCase))
            {
                // Every character except digits and the decimal point is stripped before parsing, so
                // "$100,000" becomes 100000 and "1,000.50" becomes 1000.50. If no number is left,
                // the raw limit is returned.
                if (!decimal.TryParse(Regex.Replace(limit, "[^0-9.]", string.Empty), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal parsed)) return limit;

                // Parsing uses the invariant culture but "C" formats with the current culture, so
                // 100000 shows as "$100,000.00" under en-US and with another symbol and separators
                // elsewhere.
                return parsed.ToString("C");
            }

            return printValue;
        }

        /// <summary>
        /// Fills the widest set of fields. Name comes from CoverageName and FriendlyName from
        /// PrintDisplay.
        /// </summary>
        public static CoverageModel FromBusinessEntity(Coverage entity)
        {
            return new CoverageModel
            {
                Name = entity.CoverageName,
                FriendlyName = entity.PrintDisplay,
                Description = entity.CoverageDescription,
                Limit = entity.Limit,
                FriendlyValue = GetFriendlyValue(entity.PrintValue!, entity.Limit!),
                Premium = entity.AnnualPremium,
                EffectiveDate = entity.EffectiveDate,
                Type = entity.CoverageType,
                Status = entity.Status,
                UnitNumber = entity.UnitNumber
            };
        }

        /// <summary>
        /// Sets only Limit (taken from Level), Premium and Type. A null PremiumAmount becomes 0.
        /// </summary>
        public static CoverageModel FromBusinessEntity(SyleVel.LorsaRio.Models.BusinessEntity.Policy.Coverage entity)
        {
            return new CoverageModel
            {
                Limit = entity.Level,
                Premium = entity.PremiumAmount ?? 0,
                Type = entity.Type,
            };
        }

        /// <summary>
        /// Here Name comes from CoverageCode and FriendlyName from CoverageName, unlike the first
        /// overload, where Name is CoverageName. Premium is not set, so it stays 0.
        /// </summary>
        public static CoverageModel FromBusinessEntity(SyleVel.LorsaRio.Models.BusinessEntity.Policy.CoreCoverage entity)
        {
            return new CoverageModel
            {
                Limit = entity.Limit,
                FriendlyName = entity.CoverageName,
                Name = entity.CoverageCode,
                FriendlyValue = GetFriendlyValue(entity.PrintDisplay, entity.Limit),
                UnitNumber = entity.UnitNumber,
                UnitType = entity.UnitType,
                Type = entity.CoverageCategory,
                EffectiveDate = entity.EffectiveDate,
                IsRemoved = entity?.IsRemoved ?? false,
                DeductibleAmount = entity.DeductibleAmount,
                DeductibleDisplay = entity.DeductibleDisplay
            };
        }
    }

    /// <summary>
    /// Each list is null when the API sent no list for that group.
    /// </summary>
    public class CoveragesModel
    {
        public List<CoverageModel>? Policy { get; set; }
        public List<CoverageModel>? Ancillary { get; set; }
        public List<CoverageModel>? Vehicle { get; set; }
    }
}
