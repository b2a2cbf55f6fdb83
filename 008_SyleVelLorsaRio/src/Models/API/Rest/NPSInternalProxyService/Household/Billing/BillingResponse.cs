/*
 * Household billing models: a response with success flag, one Bill, messages and links, and a
 * separate envelope listing mortgagee bill structures. Every Bill field is nullable, so missing
 * amounts and dates stay null instead of reading zero or DateTime.MinValue. Each mortgagee
 * structure carries a barcode, company name, property address, structure id, loan number and
 * amount due.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.Billing
{
    public class BillingResponse
    {
        public bool IsSuccessful { get; set; }
        public Bill Bill { get; set; }
        /// <summary>
        /// Messages starts as an empty list, while Links has no initializer and stays null until
        /// assigned.
        /// </summary>
        public List<string> Messages { get; set; } = new List<string>();
        public List<Link> Links { get; set; }
    }

    public class Bill
    {
        public int? PolicyId { get; set; }
        public decimal? NextAmountDue { get; set; }
        public DateTime? NextDueDate { get; set; }
        public decimal? RemainingBalance { get; set; }
        public decimal? TotalAmountPaid { get; set; }
        public int? PayInFullPmtPlanID { get; set; }
        public decimal? BilledAmount { get; set; }
        public decimal? AcctRecPaid { get; set; }
        public decimal? AcctRecPrePostPaid { get; set; }
        public decimal? AmountDue { get; set; }
        public DateTime? DueDate { get; set; }
        public decimal? LastPayment { get; set; }
        public DateTime? LastPaymentReceived { get; set; }
        public decimal? TotalPremium { get; set; }
        public decimal? TotalPaid { get; set; }
        public decimal? TotalDue { get; set; }
        public decimal? BillingFees { get; set; }
        public decimal? MinimumAmountDueLessFess { get; set; }
        public string PaymentPlan { get; set; }
        public string PaymentMethod { get; set; }
    }

    /// <summary>
    /// Rel names how a resource relates and Href holds its address.
    /// </summary>
    public class Link
    {
        public string Rel { get; set; }
        public string Href { get; set; }
    }

    public class MortgageeBillStructuresResponse
    {
        public List<MortgageeBillStructure> Value { get; set; }
        public List<string> Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }

    public class MortgageeBillStructure
    {
        public int BarcodeNumber { get; set; }
        public string MortgageCompanyName { get; set; }
        public string PropertyAddress { get; set; }
        public int StructureId { get; set; }
        public string LoanNumber { get; set; }
        /// <summary>
        /// A double, unlike Bill's decimal amounts, so this value is held in binary floating point.
        /// </summary>
        public double AmountDue { get; set; }
    }
}
