using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class Reinstatement : Root
    {
        public Reinstatement()
        {
        }

#if !__IOS__
        protected Reinstatement(SerializationInfo info, StreamingContext context)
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
        [JsonProperty("plPolicyReinstatement")]
        public ReinstatementDetails Details { get; set; }
#if !__IOS__
        [DataMember]
#endif
        public bool CanReinstate { get; set; }
    }
}
