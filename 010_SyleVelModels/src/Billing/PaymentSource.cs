/*
 * Names payment sources as data-contract values, numbered from Agent at 0 to System at 3.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
    [DataContract(Namespace="http://SyleVel.Models/Billing/Enums/")]
    public enum PaymentSource
    {
        [EnumMember]
        Agent,
        [EnumMember]
        Ecomm,
        [EnumMember]
        Mobile,
        [EnumMember]
        System
    }
}
