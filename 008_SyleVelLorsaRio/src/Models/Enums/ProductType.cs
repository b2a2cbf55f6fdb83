/*
 * Product types serialized by name, with PPA at 0, MC at 1 and CV at 2.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum ProductType
{
    [EnumMember]
    PPA,
    [EnumMember]
    MC,
    [EnumMember]
    CV
}
