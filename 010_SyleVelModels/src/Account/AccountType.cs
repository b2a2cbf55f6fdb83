/*
 * Kinds of account an AccountInfo can hold; an unassigned value defaults to Insured, the first
 * member.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Account
{
    [DataContract( Namespace = "http://SyleVel.Models/Account/Enums/" )]
    [Serializable]
    public enum AccountType
    {
        [EnumMember]
        Insured,
        [EnumMember]
        Agent,
        [EnumMember]
        HR
    }
}
