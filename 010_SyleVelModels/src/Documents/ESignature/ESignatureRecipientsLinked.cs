/*
 * Carries a list of e-signature recipients in a LinkedRoot-derived data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyleVel.Models.Documents.ESignature {
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/")]
    public class ESignatureRecipientsLinked : LinkedRoot {

        public ESignatureRecipientsLinked() { }

        /// <summary>
        /// Runs the Recipients initializer before delegating to LinkedRoot, so the list starts
        /// empty on this path too, not null.
        /// </summary>
        protected ESignatureRecipientsLinked(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// List of recipients for the envelopes, mapped by file name 
        /// </summary>
        [DataMember]
        public IList<ESignatureRecipient> Recipients { get; set; } = new List<ESignatureRecipient>();
    }
}
