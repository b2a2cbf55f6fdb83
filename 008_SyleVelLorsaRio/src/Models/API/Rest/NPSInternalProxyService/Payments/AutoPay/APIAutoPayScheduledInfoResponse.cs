/*
 * Returns scheduled installment rows in an envelope with a correlation id, a success flag, errors
 * and messages. Each ScheduledInfo row carries the policy, product, dates and a down-payment flag.
 * It also holds nullable premium, fee and tax amounts with parallel Temp amounts, and an array of
 * invoice sequence numbers.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class APIAutoPayScheduledInfoResponse
    {
        public string CorrelationId { get; set; }
        public string[] Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public string[] Messages { get; set; }
        public ScheduledInfo[] Value { get; set; }
    }

    public class ScheduledInfo
    {
        public int InvSeqNo { get; set; }
        public int PolicyID { get; set; }
        public string Product { get; set; }
        public string PremInvDesc { get; set; }
        public DateTime PremInvDate { get; set; }
        public DateTime BillDate { get; set; }
        public bool Downpayment { get; set; }
        /// <summary>
        /// These amounts are nullable, so totals must handle null explicitly: null plus any decimal
        /// gives null.
        /// </summary>
        public decimal? PremInvAmt { get; set; }
        public decimal? PremAmt { get; set; }
        public decimal? FeeAmt { get; set; }
        public decimal? TaxAmt { get; set; }
        public decimal? PremAmtTemp { get; set; }
        public decimal? FeeAmtTemp { get; set; }
        public decimal? TaxAmtTemp { get; set; }
        public int[] InvoiceSequenceNumbers { get; set; }
        public bool New { get; set; }
    }
}
