using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class PaymentResult : Root
    {
        public PaymentResult()
        {
        }

#if !__IOS__
        protected PaymentResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

#if !__IOS__
        [DataMember]
#endif
        public bool Success { get; set; }

#if !__IOS__
        [DataMember]
#endif
        public string Message { get; set; }

#if !__IOS__
        [DataMember]
#endif
        public string ConfirmationNumber { get; set; }
    }
}
