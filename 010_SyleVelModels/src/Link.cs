/*
 * Describes one related resource: a relation name and a target URI, written to JSON as rel and
 * href, plus an optional action that is left out of data-contract output when null.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace SyleVel.Models
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/")]
    public class Link : Root
    {
        #region constructors
        public Link()
        {
        }

        protected Link(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region properties
        [DataMember]
        [JsonProperty("rel")]
        public string Relation { get; set; }

        [DataMember]
        [JsonProperty("href")]
        public Uri Location { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Action { get; set; }
        #endregion
    }
}
