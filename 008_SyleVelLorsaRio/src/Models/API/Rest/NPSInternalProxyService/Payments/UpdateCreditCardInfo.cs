/*
 * Identifies a saved card by CustomerCCID, policy and suffix, with an agent id. MerchantID starts
 * as a fixed literal that callers can overwrite.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public class UpdateCreditCardInfo
    {
        public Guid CustomerCCID { get; set; } = System.Guid.Empty;
        public string Policy { get; set; } = string.Empty;
        public string PolicySuffix { get; set; } = string.Empty;
        public string MerchantID { get; set; } = "MERCHANT_ID";
        public int AgentID { get; set; }
    }
}
