/*
 * Configuration options serialized by member name; their numbers follow declaration order, so
 * reordering members changes stored values.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum PLConfigOptions
{
    [EnumMember]
    AllowsEPostingForms,
    [EnumMember]
    BindOnline,
    [EnumMember]
    AllowAgencyEsign,
    [EnumMember]
    UseSettlementOption,
    [EnumMember]
    AllowAgencySelfServEndmt
}
