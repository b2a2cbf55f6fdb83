using System;
using System.Runtime.Serialization;

using SyleVel.Models.Documents.ESignature;

namespace SyleVel.Models.Documents {

    /// <summary>
    /// Represents the results from Docusign services
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/")]
    public class DocuSignResult : Root {
        /// <summary>
        /// DocuSign Event
        /// </summary>
        [DataMember]
        public DocuSignEvent Event { get; set; }
        /// <summary>
        /// message from falcon
        /// </summary>
        [DataMember]
        public string RawEvent { get; set; }
        /// <summary>
        /// Details for the recipient
        /// </summary>
        [DataMember]
        public ESignatureRecipient RecipientDetails { get; set; }
        /// <summary>
        /// Log information
        /// </summary>
        [DataMember]
        public string Log { get; set; }
    }
}
