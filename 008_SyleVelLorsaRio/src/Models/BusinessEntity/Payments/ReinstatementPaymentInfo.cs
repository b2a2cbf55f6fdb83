namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// The reinstatement terms sent with a payment that reinstates a lapsed policy.
    /// </summary>
    public class ReinstatementPaymentInfo
    {
        public bool IsReinstate { get; set; }

        public decimal PremiumDueBeforePayment { get; set; }

        public DateTime ReinstateDateEffective { get; set; }

        public bool ReinstatePaymentAmountOverride { get; set; }

        public bool ReinstateRulesOverride { get; set; }

        public bool ReinstateWithLapse { get; set; }

        public bool StatementOfNoLoss { get; set; }

        public bool StatementOfNoLossOverride { get; set; }
    }
}
