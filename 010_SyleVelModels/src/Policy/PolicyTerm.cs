/*
 * Names the previous, current and renewal policy terms as values 0, 1 and 2, each carrying a
 * StringValue label; Previous is the default.
 */
using System;
using System.Runtime.Serialization;

using SyleVel.Attributes;

namespace SyleVel.Models.Policy
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/Enums/")]
    public enum PolicyTerm
    {
        [EnumMember]
        [StringValue("Previous Policy Term")]
        Previous = 0,

        [EnumMember]
        [StringValue("Current Policy Term")]
        Current,

        [EnumMember]
        [StringValue("Policy Renewal")]
        Renewal
    }
}
