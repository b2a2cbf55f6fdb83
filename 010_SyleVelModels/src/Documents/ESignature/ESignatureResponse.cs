using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace SyleVel.Models.Documents.ESignature {

    /// <summary>
    /// Response that pairs a container with its download result. On the wire the container is named
    /// "theContainer".
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/")]
    public class ESignatureResponse<TContainer> : LinkedRoot {

        /// <summary>
        /// Recipients has a private setter, so this is the only place a list is assigned. Callers
        /// mutate the list rather than replace it.
        /// </summary>
        public ESignatureResponse() {
            this.Recipients = new List<ESignatureRecipient>();
        }

        /// <summary>
        /// This path skips the parameterless constructor, so Recipients is left unassigned here and
        /// may be null unless the stream provides it.
        /// </summary>
        protected ESignatureResponse(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The JSON key "theContainer" differs from the property name and must match the partner
        /// payload.
        /// </summary>
        [DataMember]
        [JsonProperty("theContainer")]
        public TContainer Container { get; set; }

        /// <summary>
        /// Return result of the container download attempt
        /// </summary>
        [DataMember]
        [JsonProperty("CheckServiceAndDownload_Result")]
        public bool CheckServiceAndDownlad { get; set; }

        /// <summary>
        /// PageToDisplay info after completion of proccesses
        /// </summary>
        [DataMember]
        public string PopPage { get; set; }

        /// <summary>
        /// Default Constructor is property setup. Composed from CreateSecureTokenRequest;
        /// UrlBase + queryString + Token. This is the actual URL used to re-direct to the request.
        /// </summary>
        [DataMember]
        public string URLToken { get; set; }

        /// <summary>
        ///     Recipients and envelope Id
        /// </summary>
        [DataMember]
        public IList<ESignatureRecipient> Recipients { get; private set; }
    }

    /// <summary>
    /// Non-generic response variant. Success and Valid are nullable so that a missing value stays
    /// distinct from false.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/")]
    public class ESignatureResponse : Root {

        /// <summary>
        /// Recipients cannot be assigned from outside because its setter is private, so this empty
        /// list is the instance callers add to.
        /// </summary>
        public ESignatureResponse() {
            this.Recipients = new List<ESignatureRecipient>();
        }

        /// <summary>
        /// This path skips the parameterless constructor, so Recipients is left unassigned here and
        /// may be null unless the stream provides it.
        /// </summary>
        protected ESignatureResponse(SerializationInfo info, StreamingContext context) : base(info, context) { }

        [DataMember]
        public int PolicyId { get; set; }

        [DataMember]
        public bool? Success { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public bool? Valid { get; set; }

        /// <summary>
        ///     Recipients and envelope Id
        /// </summary>
        [DataMember]
        public IList<ESignatureRecipient> Recipients { get; private set; }

        [DataMember]
        public string EnvelopeStatus { get; set; }
    }
}
