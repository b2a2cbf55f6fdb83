/*
 * Payment method kinds for data contracts. Each EnumMember has no Value, so members serialize by
 * name, while their numbers follow declaration order starting with CreditCard at 0.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum PaymentMethodType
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
    [EnumMember]
    T,
    [EnumMember]
    MI,
    [EnumMember]
    AgentSweepPF,
    [EnumMember]
    Credit
}
