using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace SyleVel.Models.Documents.ESignature {
    /// <summary>
    /// Object that can be serialized in order to pass parameters into the ESignature Url service
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/")]
    public class ESignatureRequest<TContainer> : Root {

        /// <summary>
        /// Recipients starts as an empty list so callers can add to it without a null check.
        /// </summary>
        public ESignatureRequest() {
            this.Recipients = new List<ESignatureRecipient>();
        }

        /// <summary>
        /// This path skips the parameterless constructor, so Recipients is left unassigned here and
        /// may be null if the stream does not fill it.
        /// </summary>
        protected ESignatureRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Container passed with the request
        /// </summary>
        [DataMember]
        public TContainer Container { get; set; }
        /// <summary>
        /// Run the Check Service logic
        /// </summary>
        [DataMember]
        public bool CheckServiceForDownload { get; set; }
        /// <summary>
        /// PrintDocumentDw ProduceUrl/Queue print job Id
        /// </summary>
        [DataMember]
        public string DocumentID { get; set; }
        /// <summary>
        /// Guid that will be used as the primary key for printing when called from AccuQuote.
        /// </summary>
        [DataMember]
        public Guid DocumentPrintID { get; set; }
        /// <summary>
        /// Two choices, CardOnFile or Account to point to Esign page on Falcon
        /// </summary>
        [DataMember]
        public string PopPage { get; set; }
        /// <summary>
        /// URL produce source, PrintJob or PrintDocumentDw
        /// </summary>
        [DataMember]
        [JsonProperty("ProduceURL_Source")]
        public string ProduceUrl { get; set; }
        /// <summary>
        /// List of recipients and their passed DocuSign envelope Id (if a skip)
        /// </summary>
        [DataMember]
        public IList<ESignatureRecipient> Recipients { get; set; }
    }

    /// <summary>
    /// Non-generic request variant. It uses a custom string enum converter for RequestType, and
    /// PopPage goes out as "Pop_Page", unlike the generic type.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/")]
    public class ESignatureRequest : Root {

        /// <summary>
        /// Recipients starts as an empty list so it is never null after normal construction.
        /// </summary>
        public ESignatureRequest() {
            this.Recipients = new List<ESignatureRecipient>();
        }

        /// <summary>
        /// This path skips the parameterless constructor, so Recipients is left unassigned here and
        /// may be null unless the stream provides it.
        /// </summary>
        protected ESignatureRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The enum is written through StringValueEnumConverter rather than as its underlying
        /// number.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(Json.Converters.StringValueEnumConverter))]
        public ESignRequestType RequestType { get; set; }

        /// <summary>
        /// List of recipients and their passed DocuSign envelope Id (if a skip)
        /// </summary>
        [DataMember]
        public IList<ESignatureRecipient> Recipients { get; set; }

        /// <summary>
        /// PrintDocumentDw ProduceUrl/Queue print job Id
        /// </summary>
        [DataMember]
        public string DocumentPrintId { get; set; }

        /// <summary>
        /// Two choices, CardOnFile or Account to point to Esign page on Falcon
        /// </summary>
        [DataMember]
        [JsonProperty("Pop_Page")]
        public string PopPage { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string RecipientRole { get; set; }
    }
}
