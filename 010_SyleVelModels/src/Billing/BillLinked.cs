/*
 * Pairs one Bill snapshot with LinkedRoot's members in a single data contract, serialized under
 * the name Bill.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing {
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/")]
    public class BillLinked : LinkedRoot {

        public BillLinked() { }

        [DataMember]
        public Bill Bill { get; set; }
    }
}
