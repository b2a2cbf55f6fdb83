/*
 * Saved payment method kinds, with Uninitialized as the zero default for an unset value.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum SavedPaymentMethodType
{
    [EnumMember]
    Uninitialized,
    [EnumMember]
    ECheck,
    [EnumMember]
    Sweep,
    [EnumMember]
    Credit,
    [EnumMember]
    Debit
}
