/*
 * Describes one installment of a policy's premium as a Root-derived data contract: invoice,
 * premium, tax and fee amounts with separate Temp counterparts, dates, who entered and is billed,
 * and several flags.
 */
using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace SyleVel.Models.Billing {

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class Installment : Root {

        public Installment() { }
        protected Installment(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Json.NET uses the key InvSeqNo while DataContract serialization uses InvoiceSeq, so the
        /// two formats name this field differently.
        /// </summary>
        [DataMember]
        [JsonProperty("InvSeqNo")]
        public int InvoiceSeq { get; set; }
        [DataMember]
        public string Product { get; set; }
        [DataMember]
        public int PolicyId { get; set; }

        [DataMember]
        public int QuoteNum { get; set; }

        [DataMember]
        public decimal PremInvAmt { get; set; }

        [DataMember]
        public string PremInvDesc { get; set; }

        /// <summary>
        /// Non-nullable, so an installment with no invoice date holds DateTime.MinValue rather than
        /// null; EnteredDate and BillDate behave the same.
        /// </summary>
        [DataMember]
        public DateTime PremInvDate { get; set; }

        /// <summary>
        /// Each Temp amount is stored on its own; nothing in this class keeps it in step with its
        /// non-Temp partner.
        /// </summary>
        [DataMember]
        public decimal PremInvAmtTemp { get; set; }

        [DataMember]
        public DateTime EnteredDate { get; set; }

        [DataMember]
        public string EnteredBy { get; set; }

        /// <summary>
        /// These flags are plain bools, so an unset value reads as false.
        /// </summary>
        [DataMember]
        public bool DownPayment { get; set; }

        [DataMember]
        public bool Reinst { get; set; }

        [DataMember]
        public bool DontChg { get; set; }

        [DataMember]
        public decimal PremAmt { get; set; }

        [DataMember]
        public decimal TaxAmt { get; set; }

        [DataMember]
        public decimal FeeAmt { get; set; }

        [DataMember]
        public decimal PremAmtTemp { get; set; }

        [DataMember]
        public decimal TaxAmtTemp { get; set; }

        [DataMember]
        public decimal FeeAmtTemp { get; set; }

        [DataMember]
        public bool Nsf { get; set; }

        [DataMember]
        public DateTime BillDate { get; set; }

        [DataMember]
        public string BillTo { get; set; }

        [DataMember]
        public int EndmtNum { get; set; }
    }
}
