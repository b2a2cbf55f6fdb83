using System;
using System.Runtime.Serialization;

using SyleVel.Models.Documents.ESignature;

namespace SyleVel.Models.Documents {

    /// <summary>
    /// Represents the results from PrintJob services
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/")]
    public class PrintJobResult : Root {

        /// <summary>
        /// Empty constructor for serializers. JobId starts as Guid.Empty and JobCreated as false
        /// until set.
        /// </summary>
        public PrintJobResult() { }

        /// <summary>
        /// ISerializable deserialization path. It defers entirely to Root.
        /// </summary>
        protected PrintJobResult(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Guid that will be used as the unique id for a specific print job
        /// </summary>
        [DataMember]
        public Guid JobId { get; set; }
        /// <summary>
        /// Did the job actually get created or did an exception occur when creating the job
        /// </summary>
        [DataMember]
        public bool JobCreated { get; set; }
        /// <summary>
        /// If an exception occurred during job creation, this property will have populated information regarding the exception
        /// </summary>
        [DataMember]
        public Exception Exception { get; set; }
        /// <summary>
        /// From RtlWebServices the byte array of a successful entry, otherwise null
        /// </summary>
        [DataMember]
        public byte[] ByteArray { get; set; }
    }
}
