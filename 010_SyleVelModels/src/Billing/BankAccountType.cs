/*
 * Checking starts at 1 and Savings follows as 2, so a zero default names no member.
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Billing
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Billing/Enums/")]
    public enum BankAccountType
    {
        [EnumMember]
        Checking = 1,
        [EnumMember]
        Savings
    }
}
