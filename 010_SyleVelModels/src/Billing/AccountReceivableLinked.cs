/*
 * Wraps one AccountReceivable in a LinkedRoot-derived data contract so the receivable can be
 * serialized as a member.
 */
using System;
using System.Runtime.Serialization;

using SyleVel.Models.Json.ContractResolvers;

using Newtonsoft.Json;

namespace SyleVel.Models.Billing {

    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class AccountReceivableLinked : LinkedRoot {
        /// <summary>
        /// instantiate the AccountReceivableLinked instance
        /// </summary>
        public AccountReceivableLinked() { }

        /// <summary>
        /// Json.NET reads and writes this under the key acctRec, while DataContract serialization
        /// keeps the name Receivable.
        /// </summary>
        [DataMember]
        [JsonProperty("acctRec")]
        public AccountReceivable Receivable { get; set; }
    }
}
