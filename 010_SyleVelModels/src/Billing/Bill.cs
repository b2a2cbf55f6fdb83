using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing {
    /// <summary>
    /// Container to show a snapshot of the account receivable / billing for the policy
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class Bill : Root {

        /// <summary>
        /// Required by the serializers. Non-nullable amounts and dates start at zero and
        /// DateTime.MinValue, so "unset" cannot be told apart from a real zero.
        /// </summary>
        public Bill() { }
        /// <summary>
        /// Deserialization constructor that delegates to Root.
        /// </summary>
        protected Bill(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Policy Id
        /// </summary>
        [DataMember]
        public int PolicyId { get; set; }

        /// <summary>
        /// Amount due next
        /// </summary>
        [DataMember]
        public decimal NextAmountDue { get; set; }

        /// <summary>
        /// Date due for next due amount
        /// </summary>
        [DataMember]
        public DateTime NextDueDate { get; set; }

        /// <summary>
        /// Remaining balance due for policy
        /// </summary>
        [DataMember]
        public decimal RemainingBalance { get; set; }

        /// <summary>
        /// Total amount paid toward the policy
        /// </summary>
        [DataMember]
        public decimal TotalAmountPaid { get; set; }

        /// <summary>
        /// An id, unlike the amounts around it. 0 is the default when it is unset.
        /// </summary>
        [DataMember]
        public int PayInFullPmtPlanID { get; set; }

        [DataMember]
        public decimal BilledAmount { get; set; }

        [DataMember]
        public decimal AcctRecPaid { get; set; }

        [DataMember]
        public decimal AcctRecPrePostPaid { get; set; }

        [DataMember]
        public decimal AmountDue { get; set; }

        [DataMember]
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Amount of last payment received
        /// </summary>
        [DataMember]
        public decimal LastPayment { get; set; }

        /// <summary>
        /// Date of last payment received
        /// </summary>
        [DataMember]
        public DateTime LastPaymentReceived { get; set; }

        [DataMember]
        public decimal TotalPremium { get; set; }

        [DataMember]
        public decimal TotalPaid { get; set; }

        [DataMember]
        public decimal TotalDue { get; set; }

        [DataMember]
        public decimal BillingFees { get; set; }

        [DataMember]
        public decimal MinimumAmountDueLessFess { get; set; }

        [DataMember]
        public string PaymentPlan { get; set; }

        [DataMember]
        public string PaymentMethod { get; set; }

    }
}
