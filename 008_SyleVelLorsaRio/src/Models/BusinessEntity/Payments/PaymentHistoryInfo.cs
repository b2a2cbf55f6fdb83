namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments
{
    /// <summary>
    /// One past payment as the payment history lists it.
    /// </summary>
    public class PaymentHistoryInfo
    {
        public string PolicyType { get; set; }
        public decimal PaymentAmount { get; set; }
        public string PaymentMethod { get; set; }
        public DateTime? PaymentDate { get; set; }
    }
}
