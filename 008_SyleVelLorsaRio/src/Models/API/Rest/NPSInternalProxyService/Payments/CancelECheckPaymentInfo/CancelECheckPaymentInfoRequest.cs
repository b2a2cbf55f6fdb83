/*
 * Identifies a saved e-check by CustomerACHID, policy and suffix for cancellation. The reason and
 * source default to CanceledByUser and EcommPL, so callers set them only to override.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.CancelECheckPaymentInfo
{
    public class CancelECheckPaymentInfoRequest
    {
        public Guid CustomerACHID { get; set; } = Guid.Empty;
        public string Policy { get; set; } = string.Empty;
        public string PolicySuffix { get; set; } = string.Empty;
        public CancelReason CancelReason { get; set; } = CancelReason.CanceledByUser;
        public SavedSourceSystem SourceSystem { get; set; } = SavedSourceSystem.EcommPL;
    }
}
