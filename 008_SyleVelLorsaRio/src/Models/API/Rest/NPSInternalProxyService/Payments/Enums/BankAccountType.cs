/*
 * Bank account kinds, with Uninitialized as the zero default before a type is set.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum BankAccountType
{
    [EnumMember]
    Uninitialized,
    [EnumMember]
    Checking,
    [EnumMember]
    Savings,
}
