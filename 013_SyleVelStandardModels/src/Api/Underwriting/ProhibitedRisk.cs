/*
 * Describes one prohibited risk as returned for a state, product, product version, sub-product and
 * firm, with its own effective and expiration dates.
 */
using System;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class ProhibitedRisk
    {
        public int ApplicantRiskType { get; set; }
        public string ApplicantRiskTypeDescription { get; set; }
        public int DisplayOrder { get; set; }
        public string DisplayText { get; set; }
        /// <summary>
        /// The dates are non-nullable, so an unset date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int FirmId { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public string State { get; set; }
        public string SubProduct { get; set; }
        public int QuestionId { get; set; }
    }
}
