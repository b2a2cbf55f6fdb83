/*
 * Signature recipient states from None through Sent, Viewed, Signed and Complete, plus Declined,
 * Error and Cancelled. Implicit values run from 0 to 7 in declared order.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.Enum
{
    public enum ESignRecipientStates
    {
        [EnumMember]
        None,
        [EnumMember]
        Sent,
        [EnumMember]
        Viewed,
        [EnumMember]
        Declined,
        [EnumMember]
        Signed,
        [EnumMember]
        Complete,
        [EnumMember]
        Error,
        [EnumMember]
        Cancelled
    }
}
