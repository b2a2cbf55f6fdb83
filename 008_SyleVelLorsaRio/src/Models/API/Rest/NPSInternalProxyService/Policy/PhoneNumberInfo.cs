/*
 * One phone number with consent flags, type, priority, owning unit, country code, deletion flag,
 * person id and change date. Several facts have two properties each, such as PhoneNumber and
 * Number, PhoneType and Type, and UnitType and UnitTypeCode. PersonalLinePolicy lists these
 * records and both update requests carry them.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class PhoneNumberInfo
    {
        /// <summary>
        /// The consent flags come in overlapping names: Marketing versus Market for calls and
        /// texts, and ServiceTexts versus ServiceTextMessages. Each is an independent nullable bool
        /// that the class never reconciles.
        /// </summary>
        public bool? AllowMarketingCalls { get; set; }
        public bool? AllowMarketCalls { get; set; }
        public bool? AllowMarketingTexts { get; set; }
        public bool? AllowMarketTexts { get; set; }
        public bool? AllowServiceCalls { get; set; }
        public bool? AllowServiceTexts { get; set; }
        public bool? AllowServiceTextMessages { get; set; }
        public string PhoneNumber { get; set; }
        public string Number { get; set; }
        public string PhoneNumberId { get; set; }
        public int? Priority { get; set; }
        public string PhoneType { get; set; }
        public string Type { get; set; }
        public int? UnitId { get; set; }
        public string UnitTypeCode { get; set; }
        public string UnitType { get; set; }
        public string CountryCode { get; set; }
        public bool? IsDeleted { get; set; }
        public string PersonId { get; set; }
        public DateTime? AlteredDate { get; set; }
    }
}
