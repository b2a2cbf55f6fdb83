/*
 * Lists ways to deliver printed documents as data-contract values from PhysicalMail (0) through
 * PdfView (3), so PhysicalMail is the default.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Documents
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Documents/Enums/")]
    public enum PrintDeliveryMethod
    {
        [EnumMember]
        PhysicalMail,
        [EnumMember]
        Email,
        [EnumMember]
        Fax,
        [EnumMember]
        PdfView
    }
}
