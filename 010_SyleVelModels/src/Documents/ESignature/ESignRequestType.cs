/*
 * Lists e-signature request kinds as data-contract values numbered 0 (ProduceUrl) to 8 (Attach).
 */
using System;
using System.Runtime.Serialization;

using SyleVel.Attributes;

namespace SyleVel.Models.Documents.ESignature
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/Enums")]
    public enum ESignRequestType
    {
        [EnumMember]
        ProduceUrl,
        /// <summary>
        /// OptOut is 1, and its StringValue text keeps a hyphen that a C# identifier cannot
        /// contain, while data-contract output still writes OptOut.
        /// </summary>
        [EnumMember]
        [StringValue("Opt-Out")]
        OptOut,
        [EnumMember]
        Cancel,
        [EnumMember]
        UpdateRecipientStatus,
        [EnumMember]
        RecipientDetail,
        [EnumMember]
        ValidateRecipientStatus,
        [EnumMember]
        Download,
        [EnumMember]
        Initialize,
        [EnumMember]
        Attach
    }
}
