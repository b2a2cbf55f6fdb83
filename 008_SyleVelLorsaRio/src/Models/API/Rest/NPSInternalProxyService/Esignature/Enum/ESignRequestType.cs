/*
 * Kinds of e-signature request: producing a URL, opting out, cancelling, updating or validating
 * recipient status, recipient detail, downloading, initializing and attaching. Values run from 0
 * to 8 in declared order.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.Enum
{
    public enum ESignRequestType
    {
        [EnumMember]
        ProduceUrl,
        [EnumMember]
        OptOut,
        [EnumMember]
        Cancel,
        [EnumMember]
        UpdateRecipientStatus,
        [EnumMember]
        RecipientDetail,
        [EnumMember]
        ValidateRecipientStatus,
        [EnumMember]
        Download,
        [EnumMember]
        Initialize,
        [EnumMember]
        Attach
    }
}
