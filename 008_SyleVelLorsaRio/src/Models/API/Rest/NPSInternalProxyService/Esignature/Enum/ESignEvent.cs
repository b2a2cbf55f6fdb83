/*
 * Outcomes reported for an electronic signature. None and Unknown sit beside timeout, signing,
 * declining, viewing and cancelling. Each member is exposed to data contract serialization by
 * name.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Esignature.Enum
{
    public enum ESignEvent
    {
        [EnumMember]
        None,
        [EnumMember]
        Timeout,
        [EnumMember]
        SignComplete,
        [EnumMember]
        Decline,
        [EnumMember]
        ViewComplete,
        [EnumMember]
        Cancel,
        [EnumMember]
        Unknown
    }
}
