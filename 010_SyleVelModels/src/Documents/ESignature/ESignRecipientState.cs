/*
 * Names a recipient's e-signature state as data-contract values; None is 0, so an unset state
 * reads as None, and Cancelled is 7.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Documents.ESignature
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/Enums")]
    public enum ESignRecipientState
    {
        [EnumMember]
        None,

        [EnumMember]
        Sent,

        [EnumMember]
        Viewed,

        [EnumMember]
        Declined,

        [EnumMember]
        Signed,

        [EnumMember]
        Complete,

        [EnumMember]
        Error,

        [EnumMember]
        Cancelled
    }
}
