/*
 * Names quoting-right levels as data-contract enum values; None is 0 and is the default, and Full
 * is 3.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Agency
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Agency/Enums/")]
    public enum QuotingRights
    {
        [EnumMember]
        None,
        [EnumMember]
        Quote,
        [EnumMember]
        QuoteAndBind,
        [EnumMember]
        Full
    }
}
