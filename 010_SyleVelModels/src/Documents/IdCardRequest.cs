using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyleVel.Models.Documents {

    /// <summary>
    /// Request object for queueing up idcards / proof of insurance
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/")]
    public class IdCardRequest : Root {

        /// <summary>
        /// Parameterless constructor needed by the serializers to build an empty request before
        /// filling its members.
        /// </summary>
        public IdCardRequest() { }

        /// <summary>
        /// Deserialization constructor for ISerializable-style formatters. It hands the stream
        /// straight to Root, so any state here comes only from the base.
        /// </summary>
        protected IdCardRequest(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Wrapping info passed
        /// </summary>
        [DataMember]
        public int PolicyId { get; set; }

        /// <summary>
        /// Item to be requested
        /// </summary>
        [DataMember]
        public IdCardRequestDetails IdCardReq { get; set; }

        /// <summary>
        /// Print delivery method (Agent email vs Insured email)
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(StringEnumConverter))]
        public PrintDeliveryMethod PrintProcessType { get; set; }
    }
}
