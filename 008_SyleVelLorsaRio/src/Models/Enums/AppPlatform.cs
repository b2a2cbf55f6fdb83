/*
 * Mobile platforms serialized by member name, with iOS as 0 and Android as 1.
 */
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum AppPlatform
{
    [EnumMember]
    iOS,

    [EnumMember]
    Android
}
