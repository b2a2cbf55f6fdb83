using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    /// <summary>
    /// Each member carries EnumMember, so data-contract serialization accepts these values.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/Enums/")]
    public enum InvoiceType
    {
        [EnumMember]
        Uninitialized,

        [EnumMember]
        NewBusiness,

        [EnumMember]
        Renewal,

        [EnumMember]
        Endmt,

        [EnumMember]
        Daily
    }
}
