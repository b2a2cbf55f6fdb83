/*
 * Extends UpdateCreditCardInfo with a cancel reason and a source system, which default to
 * CanceledByUser and EcommPL. The card identity and merchant fields come from the base.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.CanelCreditCardInfo
{
    public class CancelCreditCardPaymentInfoRequest : UpdateCreditCardInfo
    {
        public CancelReason CancelReason { get; set; } = CancelReason.CanceledByUser;
        public SavedSourceSystem SourceSystem { get; set; } = SavedSourceSystem.EcommPL;
    }
}
