/*
 * Serializable record of an agent's rates and identifiers; JSON uses the short names in the
 * JsonProperty attributes, and FirmId, which has none, keeps its own name.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace SyleVel.Models.Agency
{
    [Serializable, DataContract(Namespace = "http://SyleVel.Models/Agency/")]
    public class AgentState : Root
    {
        public AgentState()
        {
        }

        /// <summary>
        /// Restoring constructor for runtime serialization; it only forwards info and context to
        /// Root, so no member of this class is read here.
        /// </summary>
        protected AgentState(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Id travels as IndexId in JSON, the same name CommissionDisplayOptions and Contact give
        /// their Id.
        /// </summary>
        [DataMember, JsonProperty("IndexId")]
        public int Id { get; set; }
        [DataMember, JsonProperty("StdComRate")]
        public decimal StandardCommission { get; set; }

        [DataMember, JsonProperty("PremVolComRate")]
        public decimal PremiumVolumeCommisionRate { get; set; }

        [DataMember, JsonProperty("RenewalComRate")]
        public decimal RenewalCommisionRate { get; set; }

        [DataMember, JsonProperty("AgtId")]
        public int AgentId { get; set; }

        [DataMember, JsonProperty("ContractNum")]
        public int ContractNumber { get; set; }

        [DataMember]
        public int FirmId { get; set; }

        [DataMember, JsonProperty("AuthSt")]
        public int AuthorizedState { get; set; }
    }
}
