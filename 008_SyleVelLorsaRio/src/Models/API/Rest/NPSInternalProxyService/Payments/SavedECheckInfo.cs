/*
 * Describes one saved bank account for e-check payments. It holds the policy link, account name,
 * institution, account type, product, default and latest-used flags, and audit fields. Routing and
 * account numbers are held as byte arrays, while their last-four values are kept as separate
 * strings that can be read without the arrays. Strings and arrays start empty instead of null, and
 * PaymentMethod starts as ECheck.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public class SavedECheckInfo
    {
        public Guid CustomerACHID { get; set; } = System.Guid.Empty;
        public string Policy { get; set; } = string.Empty;
        public string PolicySuffix { get; set; } = string.Empty;
        public string AccountName { get; set; } = string.Empty;
        public string FinancialInstitution { get; set; } = string.Empty;
        public byte[] RoutingNumber { get; set; } = []; 
        public byte[] AccountNumber { get; set; } = [];
        public string RoutingLastFour { get; set; } = string.Empty; 
        public string AccountLastFour { get; set; } = string.Empty;
        public BankAccountType AccountType { get; set; }
        public SavedPaymentMethodType PaymentMethod { get; set; } = SavedPaymentMethodType.ECheck;
        public NPSProducts Product { get; set; }
        public bool DefaultAccount { get; set; }
        public string CancelReason { get; set; } = string.Empty;
        public bool LatestUsed { get; set; }
        public int AgentID { get; set; }
        public SavedSourceSystem SourceSystem { get; set; }
        public int EnteredBy { get; set; }
        public DateTime EnteredDateTime { get; set; }
        public DateTime CancelDate { get; set; }
    }  
}
