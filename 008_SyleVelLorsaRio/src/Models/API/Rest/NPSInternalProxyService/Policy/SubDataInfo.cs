/*
 * Holds a policy's sub-data: business name and entity, mail and delivery preferences, cost and
 * annual premium, governing state, and payment method and plan. It also holds the insured's names,
 * email, phones, birth date and address, the cancellation date, the call opt-in and a list of hash
 * pairs. PersonalLinePolicy and AncillaryProduct hold it.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class SubDataInfo
    {
        public string BusinessName { get; set; }
        public string BusinessEntity { get; set; }
        public string PreferredMailDocuments { get; set; }
        public string DocumentDeliveryMethod { get; set; }
        public decimal? Cost { get; set; }
        public string GoverningState { get; set; }
        public string PaymentMethod { get; set; }
        public int? PaymentPlan { get; set; }
        public string InsuredFirstName { get; set; }
        public string InsuredMiddleName { get; set; }
        public string InsuredLastName { get; set; }
        public string InsuredEmailAddress { get; set; }
        public string InsuredContactPhone { get; set; }
        public string InsuredHomePhone { get; set; }
        public string InsuredWorkPhone { get; set; }
        public InsuredAddress InsuredAddress { get; set; }
        /// <summary>
        /// PolicyCancellationDate is a string here, while the shallow-load SubData types it as
        /// DateTime, so values moved between them need parsing.
        /// </summary>
        public string PolicyCancellationDate { get; set; }
        public string OutBoundCallsOptIn { get; set; }
        public DateTime? InsuredBirthDate { get; set; }
        public decimal? AnnualPremium { get; set; }
        public List<SubDataHash> HashSets { get; set; }
    }

    /// <summary>
    /// Holds five string fields; the shallow-load Insuredaddress has the same five plus
    /// LocationNumber.
    /// </summary>
    public class InsuredAddress
    {
        public string Address { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }
    }
}
