/*
 * Phone slots numbered from 1, so the default 0 matches no member; each Description repeats its
 * member name.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

public enum PhoneName
{
    [Description("PhoneOne")][EnumMember]PhoneOne = 1,
    [Description("PhoneTwo")][EnumMember]PhoneTwo,
    [Description("PhoneThree")][EnumMember]PhoneThree
}
