/*
 * Base for models that carry a collection of Link objects alongside their own data.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SyleVel.Models
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/")]
    public abstract class LinkedRoot : Root
    {
        #region constructors
        public LinkedRoot()
        {
            // Links is created only here; the deserialization constructor leaves it to whatever
            // Root's JSON population supplies.
            Links = new Collection<Link>();
        }

        protected LinkedRoot(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region properties
        [DataMember]
        public ICollection<Link> Links { get; private set; }
        #endregion
    }
}
