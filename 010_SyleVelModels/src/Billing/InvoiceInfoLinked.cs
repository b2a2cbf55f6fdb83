using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
#if !__IOS__
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
#endif
    public class InvoiceInfoLinked : InvoiceInfo
    {
        public InvoiceInfoLinked()
        {
            Links = new Collection<Link>();
        }

#if !__IOS__
        protected InvoiceInfoLinked(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
#endif

#if !__IOS__
        [DataMember]
#endif
        public ICollection<Link> Links { get; private set; }
    }
}
