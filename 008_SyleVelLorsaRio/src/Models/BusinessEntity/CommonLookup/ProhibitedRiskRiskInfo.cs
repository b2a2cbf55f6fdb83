/*
 * A plain record with the display order, text, dates and question id found on ProhibitedRisk, plus
 * applicant risk type and description, firm id, product, product version, sub-product and state.
 * It has no JSON attributes, so default serialization applies.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup
{
    public class ProhibitedRiskRiskInfo
    {
        public int ApplicantRiskType { get; set; }
        public string ApplicantRiskTypeDescription { get; set; }
        public int DisplayOrder { get; set; }
        public string DisplayText { get; set; }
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
