/*
 * Serializable record keyed by agent, firm, state and product that holds a row of boolean flags
 * and a description; JSON names come from JsonProperty where given, otherwise from the property
 * names.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency
{
    [Serializable, DataContract(Namespace = "http://SyleVel.Models/Agency/")]
    public class CommissionDisplayOptions : Root
    {
        public CommissionDisplayOptions()
        {
        }

        /// <summary>
        /// Restoring constructor for runtime serialization; it only forwards to Root.
        /// </summary>
        protected CommissionDisplayOptions(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Only member marked virtual, so a subclass can override how Id is stored; JSON names it
        /// IndexId.
        /// </summary>
        [DataMember, JsonProperty("IndexId")]
        public virtual int Id { get; set; }

        [DataMember, JsonProperty("AgtId")]
        public int AgentId { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Product { get; set; }

        [DataMember]
        public int FirmId { get; set; }

        [DataMember]
        public bool HelpText { get; set; }

        [DataMember]
        public bool Plus { get; set; }

        [DataMember]
        public bool Premier { get; set; }

        [DataMember]
        public bool Regular { get; set; }

        [DataMember]
        public bool Choice { get; set; }

        /// <summary>
        /// JSON names this SelectOpt, and Description below Descr; the other flags keep their
        /// property names.
        /// </summary>
        [DataMember, JsonProperty("SelectOpt")]
        public bool Select { get; set; }

        [DataMember]
        public bool RateSaver { get; set; }

        [DataMember, JsonProperty("Descr")]
        public string Description { get; set; }
    }
}
