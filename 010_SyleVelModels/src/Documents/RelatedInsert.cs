using System;
using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace SyleVel.Models.Documents {

    /// <summary>
    /// Related insert to include with requests
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/")]
    public class RelatedInsert : Root {

        /// <summary>
        /// Required by the serializers. Activity and FileLink travel under underscore-prefixed JSON
        /// names.
        /// </summary>
        public RelatedInsert() { }

        /// <summary>
        /// Deserialization constructor that delegates to Root.
        /// </summary>
        protected RelatedInsert(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Activity type
        /// </summary>
        [DataMember]
        [JsonProperty("_Activity")]
        public string Activity { get; set; }

        /// <summary>
        /// FileLink
        /// </summary>
        [DataMember]
        [JsonProperty("_FileLink")]
        public string FileLink { get; set; }

        /// <summary>
        /// Date Bound effective. Used for testing / policy bumping needs
        /// </summary>
        [DataMember]
        public DateTime? DateBoundEff { get; set; }

        /// <summary>
        /// Special indicator
        /// </summary>
        [DataMember]
        public string SpecialIndicator { get; set; }

        /// <summary>
        /// SubProduct
        /// </summary>
        [DataMember]
        public string SubProduct { get; set; }
    }
}
