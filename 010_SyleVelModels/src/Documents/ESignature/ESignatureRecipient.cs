using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Documents.ESignature {
    /// <summary>
    /// One recipient of an e-signature envelope, with the envelope Id passed for it (if a skip)
    /// and the file name the envelope is mapped by.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/")]
    public class ESignatureRecipient : Root {

        public ESignatureRecipient() { }

        protected ESignatureRecipient(SerializationInfo info, StreamingContext context) : base(info, context) { }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Role { get; set; }

        [DataMember]
        public string EnvelopeId { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public ESignRecipientState State { get; set; }
    }
}
