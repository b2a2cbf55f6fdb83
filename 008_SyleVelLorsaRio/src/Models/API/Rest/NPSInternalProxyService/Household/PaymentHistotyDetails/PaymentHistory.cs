/*
 * Extends the payments-area history record with household fields such as structure, policy,
 * product, payment type, source and transaction code.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.PaymentHistotyDetails
{
    /// <summary>
    /// The base class is written as Payments.PaymentHistory because this class shares its simple
    /// name.
    /// </summary>
    public class PaymentHistory : Payments.PaymentHistory
    {
        public int StructureID { get; set; }
        public int PolicyId { get; set; }
        public int FeesPaid { get; set; }
        public string Lob { get; set; }
        public string Product { get; set; }
        public string PmtType { get; set; }
        public string PaymentMethod { get; set; }
        public string Source { get; set; }
        public string TransCode { get; set; }
    }
}
