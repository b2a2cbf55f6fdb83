/*
 * Lists payment types as data-contract enum values numbered 0 to 10 in declaration order.
 */
using System;
using System.Runtime.Serialization;

using SyleVel.Attributes;

namespace SyleVel.Models.Billing
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/Enums/")]
    public enum PaymentType
    {
        [EnumMember]
        CreditCard,
        [EnumMember]
        ECheck,
        [EnumMember]
        AgentSweep,
        [EnumMember]
        AgentSweepCorrection,
        [EnumMember]
        AgentSweepNSF,
        [EnumMember]
        IVR,
        [EnumMember]
        Fee,
        [EnumMember]
        WAUSAU,
        /// <summary>
        /// T is 8, and StringValue gives it longer text, but the data contract still serializes the
        /// name T.
        /// </summary>
        [EnumMember]
        [StringValue("Transfer")]
        T,
        [EnumMember]
        [StringValue("Mail In")]
        MI,
        [EnumMember]
        AgentSweepPF
    }
}
