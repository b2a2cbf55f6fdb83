/*
 * Card brands serialized by member name; only Amex has separate display text, held in its
 * Description.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum CardType
{
    [EnumMember] Visa,
    [EnumMember] MasterCard,
    [EnumMember][Description("American Express")] Amex,
    [EnumMember] Discover
}
