/*
 * Lists card brands as data-contract enum values numbered 0 to 3.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/Enums/")]
    public enum CardType
    {
        [EnumMember]
        Visa,
        [EnumMember]
        MasterCard,
        /// <summary>
        /// The Description attribute holds the longer name, but data-contract serialization still
        /// writes Amex.
        /// </summary>
        [EnumMember]
        [Description("American Express")]
        Amex,
        [EnumMember]
        Discover
    }
}
