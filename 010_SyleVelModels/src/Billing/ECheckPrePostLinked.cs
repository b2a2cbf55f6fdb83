/*
 * Wraps one ECheckPrePost in a LinkedRoot-derived data contract for serialization.
 */
using System;
using System.Runtime.Serialization;

using SyleVel.Models.Json.Converters;

using Newtonsoft.Json;

namespace SyleVel.Models.Billing {

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class ECheckPrePostLinked : LinkedRoot {

        public ECheckPrePostLinked() { }
        protected ECheckPrePostLinked(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Json.NET hands this property to BaseFillConverter instead of its default object
        /// handling, so its JSON shape depends on that converter.
        /// </summary>
        [DataMember]
        [JsonConverter(typeof(BaseFillConverter))]
        public ECheckPrePost ECheckPrePost { get; set; }
    }
}
