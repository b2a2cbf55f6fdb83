namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// A card payment on a policy. QuoteNumber and DocumentId (the endorsement bundle) are set
    /// only when the payment settles a policy change.
    /// </summary>
    public class ApplyCreditCardPaymentRequest
    {
        public int PolicyId { get; set; }
        public int QuoteNumber { get; set; }
        public string DocumentId { get; set; }
        public string Product { get; set; }
        public bool IsQuickPay { get; set; }
        public CreditCardPaymentInfo CreditCardPaymentInfo { get; set; }
    }

    /// <summary>
    /// A card payment that may also save the card (CustomerPaySave), mark it as the default, or pay
    /// with a saved card (CustomerPayID).
    /// </summary>
    public class ApplyCreditCardSavePaymentRequest : ApplyCreditCardPaymentRequest
    {
        public bool CustomerPaySave { get; set; }
        public bool CustomerPayDefault { get; set; }
        public Guid CustomerPayID { get; set; }
    }

    /// <summary>
    /// A card payment that reinstates a lapsed policy; the reinstatement terms travel in
    /// ReinstatementPaymentInfo.
    /// </summary>
    public class ApplyReinstatementCreditCardPaymentRequest : ApplyCreditCardSavePaymentRequest
    {
        public ReinstatementPaymentInfo ReinstatementPaymentInfo { get; set; }
    }
}
