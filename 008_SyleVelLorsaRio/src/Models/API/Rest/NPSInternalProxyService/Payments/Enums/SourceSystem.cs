/*
 * Payment source systems with explicit numbers; Uninitialized and Agent both equal 0, so an unset
 * value compares equal to Agent.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

public enum SourceSystem
{
    [EnumMember] Uninitialized = 0,

    [EnumMember] Agent = 0,

    [EnumMember] Ecomm = 1,

    [EnumMember] MobileRes = 2,

    [EnumMember] MobileApp = 3,

    [EnumMember] System = 4
}
