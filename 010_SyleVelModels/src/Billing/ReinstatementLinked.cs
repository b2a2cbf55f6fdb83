using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class ReinstatementLinked : LinkedRoot
    {
        public ReinstatementLinked()
        {
        }

#if !__IOS__
        protected ReinstatementLinked(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

#if !__IOS__
        [DataMember]
#endif
        public Reinstatement Reinstatement { get; set; }
    }
}
