/*
 * Enumerates e-signature actions for data-contract serialization by member name, numbered 0
 * (NoAction) to 11 (ValidateAndDownloadDocument).
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Documents.ESignature
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/ESignature/Enums")]
    public enum ESignAction
    {
        [EnumMember]
        NoAction,
        [EnumMember]
        InitializeActivity,
        [EnumMember]
        ValidateAndAttachDocument,
        [EnumMember]
        CheckServiceAndDownloadDocument,
        [EnumMember]
        InsuredOptOut,
        [EnumMember]
        CancelEnvelope,
        [EnumMember]
        MarkActivityDeclined,
        [EnumMember]
        MarkRecentActivity,
        [EnumMember]
        MarkActivitySigned,
        [EnumMember]
        MarkActivityErred,
        [EnumMember]
        ProduceURLToken,
        [EnumMember]
        ValidateAndDownloadDocument
    }
}
