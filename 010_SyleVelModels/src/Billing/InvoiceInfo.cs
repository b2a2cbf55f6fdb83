using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class InvoiceInfo : Root
    {
        public InvoiceInfo()
        {
        }

#if !__IOS__
        protected InvoiceInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

#if !__IOS__
        [DataMember]
#endif
        public int PolicyId { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string Product { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string PremInvDesc { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string DisplayDescription { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal DownPayPercent { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public int NumInstalls { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public string Payer { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public DateTime NextDueDate { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal NextAmountDue { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal ARPaidPrem { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal RemainingBalance { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public decimal FeeAmt { get; set; }
    }
}
