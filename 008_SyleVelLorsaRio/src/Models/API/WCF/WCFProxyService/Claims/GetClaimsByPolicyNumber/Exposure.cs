/*
 * Builds one claim exposure from an XElement. The XML constructor reads each field from a
 * like-named child element and passes date, number and amount text through ParseBy with the
 * matching TryParse. It hands the same element, or its Operator and Insured children, to Coverage,
 * Vehicle, Person and Insured, so those objects parse their own parts. A null element leaves every
 * property at its default, including null sub-objects.
 */
using SyleVel.LorsaRio.Models.Extensions;
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace SyleVel.LorsaRio.Models.API.WCF.WCFProxyService.Claims.GetClaimsByPolicyNumber
{
    /// <summary>
    /// GetClaimsByPolicyNumber Exposure
    /// </summary>
    public class Exposure : Root
    {
        #region [Constructors]
        public Exposure() : base() { }

        public Exposure(XElement xml) : this()
        {
            if (xml != null)
            {
                ClaimNumber = xml.Elements("ClaimNumber").FirstValue();
                // Loss date and time live in separate elements and are joined with one space
                // before a single DateTime.TryParse, so the result carries the time of day when
                // both parts parse together.
                LossDate = $"{xml.Elements("LossDate").FirstValue()} {xml.Elements("LossTime").FirstValue()}".ParseBy<DateTime>(DateTime.TryParse);
                ReportDate = xml.Elements("ReportDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse);
                // The id comes from a child element named Exposure, not Id; changing any element
                // string here changes which XML value is read.
                Id = xml.Elements("Exposure").FirstValue().ParseBy<int>(int.TryParse);
                // Coverage and Vehicle receive the exposure element itself, so their fields are
                // read as its direct children.
                Coverage = new Coverage(xml);
                Status = xml.Elements("Status").FirstValue();
                OpenDate = xml.Elements("OpenDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse);
                ContactDate = xml.Elements("ContactDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse);
                CloseDate = xml.Elements("CloseDate").FirstValue().ParseBy<DateTime>(DateTime.TryParse);
                ContactName = xml.Elements("ContactName").FirstValue();
                ClaimsRepName = xml.Elements("ClaimsRepName").FirstValue();
                TollFreeBusinessPhone = xml.Elements("TollFreeBusinessPhone").FirstValue();
                Vehicle = new Vehicle(xml);
                PaidAmount = xml.Elements("PaidAmount").FirstValue().ParseBy<decimal>(decimal.TryParse);
                InjuryInd = xml.Elements("InjuryInd").FirstValue();
                InternalUseInd = xml.Elements("InternalUseInd").FirstValue();
                AtFaultIndicator = xml.Elements("AtFaultIndicator").FirstValue();
                PercentAtFault = xml.Elements("PercentAtFault").FirstValue().ParseBy<int>(int.TryParse);
                // Element returns null when the child is missing; Person and Insured then skip
                // parsing, so Operator and Insured are still objects, with empty fields.
                Operator = new Person(xml.Element("Operator"));
                Insured = new Insured(xml.Element("Insured"));
                Description = xml.Elements("Description").FirstValue();
            }
        }

        #endregion [Constructors]

        #region [Properties]

        [DataMember]
        public string ClaimNumber { get; set; }

        [DataMember]
        public DateTime? LossDate { get; set; }

        [DataMember]
        public DateTime? ReportDate { get; set; }

        /// <summary>
        /// The nullable ints, dates and decimals hold whatever ParseBy returned; no other
        /// validation or range check happens.
        /// </summary>
        [DataMember]
        public int? Id { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public DateTime? OpenDate { get; set; }

        [DataMember]
        public DateTime? ContactDate { get; set; }

        [DataMember]
        public DateTime? CloseDate { get; set; }

        [DataMember]
        public string ContactName { get; set; }

        [DataMember]
        public string ClaimsRepName { get; set; }

        [DataMember]
        public string TollFreeBusinessPhone { get; set; }

        [DataMember]
        public decimal? PaidAmount { get; set; }

        [DataMember]
        public string InjuryInd { get; set; }

        [DataMember]
        public string InternalUseInd { get; set; }

        [DataMember]
        public string AtFaultIndicator { get; set; }

        [DataMember]
        public int? PercentAtFault { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public Coverage Coverage { get; set; }

        [DataMember]
        public Vehicle Vehicle { get; set; }

        [DataMember]
        public Insured Insured { get; set; }

        [DataMember]
        public Person Operator { get; set; }

        #endregion [Properties]
    }
}
