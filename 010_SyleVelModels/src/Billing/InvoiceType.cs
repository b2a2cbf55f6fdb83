using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    /// <summary>
    /// No member carries EnumMember, so data-contract serialization may reject these values.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/Enums/")]
    public enum InvoiceType
    {
        Uninitialized,

        NewBusiness,

        Renewal,

        Endmt,

        Daily
    }
}
