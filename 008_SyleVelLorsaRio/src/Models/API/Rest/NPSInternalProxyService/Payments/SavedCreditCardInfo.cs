/*
 * Holds one saved payment card as a plain record. Most string members start as string.Empty,
 * PaymentMethod starts as Credit and CustomerCCID starts as Guid.Empty, so a new instance has few
 * nulls.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Models.Enums;
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public class SavedCreditCardInfo
    {
        public Guid CustomerCCID { get; set; } = Guid.Empty;
        public string Policy { get; set; } = string.Empty;
        public string PolicySuffix { get; set; } = string.Empty;
        public string CardHolderName { get; set; } = string.Empty;
        public string CardNumber { get; set; } = string.Empty;
        public string CardLastFour { get; set; } = string.Empty;
        public string CardCVV { get; set; } = string.Empty;
        public string ZipCode { get; set; } = string.Empty;
        public string MerchantID { get; set; } = string.Empty;
        public NPSProducts Product { get; set; }
        public SavedPaymentMethodType PaymentMethod { get; set; } = SavedPaymentMethodType.Credit;
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        /// <summary>
        /// The only string member without an initializer, so it starts as null while the other
        /// strings start empty.
        /// </summary>
        public string CardType { get; set; }
        public bool DefaultCard { get; set; }
        public bool LatestUsed { get; set; }
        public int AgentID { get; set; }
        public SavedSourceSystem SourceSystem { get; set; }
        public string CancelReason { get; set; } = string.Empty;
        public int EnteredBy { get; set; }
        public DateTime EnteredDateTime { get; set; }
        /// <summary>
        /// A plain DateTime, so a card with no cancel date set holds DateTime.MinValue;
        /// EnteredDateTime behaves the same way.
        /// </summary>
        public DateTime CancelDate { get; set; }
    }
}
