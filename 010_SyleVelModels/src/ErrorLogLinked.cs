/*
 * Pairs an ErrorLog with the Links collection from LinkedRoot; like the other models, it is
 * rebuilt from stored JSON through the protected constructor.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/")]
    public class ErrorLogLinked : LinkedRoot
    {
        #region constructors
        public ErrorLogLinked()
        {
        }

        protected ErrorLogLinked(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region properties
        [DataMember]
        public ErrorLog ErrorLog { get; set; }
        #endregion
    }
}
