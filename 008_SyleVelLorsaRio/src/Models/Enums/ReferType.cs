/*
 * Referral outcomes serialized by member name, with MVRRefer as the zero default.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum ReferType
{
    [EnumMember]
    MVRRefer,
    [EnumMember]
    ZipRefer,
    [EnumMember]
    Refer,
    [EnumMember]
    Redirect,
    [EnumMember]
	Enforce
}
