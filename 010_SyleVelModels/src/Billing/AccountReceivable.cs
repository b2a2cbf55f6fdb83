using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyleVel.Models.Billing {

    /// <summary>
    /// A posted receivable. Every numeric and date field is nullable, so an absent value stays
    /// distinct from zero.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class AccountReceivable : Root {

        /// <summary>
        /// Required by the serializers. All nullable fields start as null.
        /// </summary>
        public AccountReceivable() { }
        /// <summary>
        /// Deserialization constructor that delegates to Root.
        /// </summary>
        protected AccountReceivable(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// 4 character string detailing who posted the account receivable,
        /// whether if was an agent, csr, system...
        /// </summary>
        [DataMember]
        public string Source { get; set; }

        /// <summary>
        /// policy Id
        /// </summary>
        [DataMember]
        public int? PolicyId { get; set; }

        /// <summary>
        /// Date the check was received
        /// </summary>
        [DataMember]
        [JsonProperty("dateRecd")]
        public DateTime? DateReceived { get; set; }

        /// <summary>
        /// Amount applied to the Premium
        /// </summary>
        [DataMember]
        [JsonProperty("paidPrem")]
        public decimal? PaidPremium { get; set; }

        /// <summary>
        /// Amount paid via check
        /// </summary>
        [DataMember]
        public decimal? CashPaid { get; set; }

        /// <summary>
        /// PermPCK legacy field
        /// </summary>
        [DataMember]
        public decimal? PaidCom { get; set; }

        /// <summary>
        /// Amount of premium tax collected via payment
        /// </summary>
        [DataMember]
        public decimal? BordAgtTax { get; set; }

        /// <summary>
        /// Uniqu current user id
        /// </summary>
        [DataMember]
        public string EnteredBy { get; set; }

        /// <summary>
        /// PP: Pre-Payment or OP: Out of Paid Premium
        /// </summary>
        [DataMember]
        [JsonProperty("transDesc")]
        public string TransactionDescription { get; set; }

        /// <summary>
        /// CheckDescription has no JSON rename, so it goes out under its own name. The "checkDesc"
        /// key belongs to OrigCheckDescription below, so the two must not be swapped.
        /// </summary>
        [DataMember]
        public string CheckDescription { get; set; }

        /// <summary>
        /// Carries the JSON key "checkDesc". Moving that attribute to CheckDescription would change
        /// which value the partner reads.
        /// </summary>
        [DataMember]
        [JsonProperty("checkDesc")]
        public string OrigCheckDescription { get; set; }

        /// <summary>
        /// Effective date time this payment is made
        /// </summary>
        [DataMember]
        [JsonProperty("enteredDateTime")]
        public DateTime? EnteredDate { get; set; }

        /// <summary>
        /// Type of payment
        /// </summary>
        [DataMember]
        [JsonProperty("pmtType")]
        public string PaymentType { get; set; }

        /// <summary>
        /// Amount collected for financing fees (subtracted from total premium)
        /// </summary>
        [DataMember]
        public decimal? FeesPaid { get; set; }

        /// <summary>
        /// Source of payment
        /// </summary>
        [DataMember]
        [JsonProperty("PmtSource")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PaymentSource? PaymentSource { get; set; }
    }
}
