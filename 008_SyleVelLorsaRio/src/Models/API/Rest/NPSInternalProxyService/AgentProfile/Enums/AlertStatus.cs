/*
 * Alert lifecycle states. EnumMember marks each one for data contract serialization by its member
 * name.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.Enums
{
    using System.Runtime.Serialization;

    public enum AlertStatus {
        [EnumMember] Created,
        [EnumMember] Rated,
        [EnumMember] Sold,
        [EnumMember] Dismissed,
        [EnumMember] Bound
    }
}
