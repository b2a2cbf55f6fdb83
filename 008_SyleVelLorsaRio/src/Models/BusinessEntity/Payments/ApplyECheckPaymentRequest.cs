namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// A bank draft (e-check) payment on a policy. QuoteNumber and DocumentId (the endorsement
    /// bundle) are set only when the payment settles a policy change.
    /// </summary>
    public class ApplyECheckPaymentRequest
    {
        public int PolicyId { get; set; }
        public int QuoteNumber { get; set; }
        public string DocumentId { get; set; }
        public string Product { get; set; }
        public bool IsQuickPay { get; set; }
        public ECheckPaymentInfo ECheckPaymentInfo { get; set; }
    }

    /// <summary>
    /// A bank draft (e-check) payment that may also save the account (CustomerPaySave), mark it as
    /// the default, or pay with a saved account (CustomerPayID).
    /// </summary>
    public class ApplyECheckSavePaymentRequest : ApplyECheckPaymentRequest
    {
        public bool CustomerPaySave { get; set; }
        public bool CustomerPayDefault { get; set; }
        public Guid CustomerPayID { get; set; }
    }

    /// <summary>
    /// A bank account payment that reinstates a lapsed policy; the reinstatement terms travel in
    /// ReinstatementPaymentInfo.
    /// </summary>
    public class ApplyReinstatementECheckPaymentRequest : ApplyECheckSavePaymentRequest
    {
        public ReinstatementPaymentInfo ReinstatementPaymentInfo { get; set; }
    }
}
