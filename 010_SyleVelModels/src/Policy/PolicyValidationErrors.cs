/*
 * Flags enum of policy validation failures: each error owns one bit and several combine into one
 * value, while Valid (0) means none is set.
 */
using System;
using System.Runtime.Serialization;

using SyleVel.Attributes;

namespace SyleVel.Models.Policy
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Policy/Enums/")]
    [Flags]
    public enum PolicyValidationErrors
    {
        /// <summary>
        /// Because Valid is 0, HasFlag(Valid) is true for any value, so test it with ==; a
        /// last-name and zip failure together is 0x01 | 0x08 = 0x09.
        /// </summary>
        [EnumMember]
        Valid = 0x00,
        [EnumMember]
        [StringValue("Last Name is invalid or does not match the policy")]
        InvalidLastName = 0x01,
        [EnumMember]
        [StringValue("The business name entered does not match the business name of the Corporation or the Partnership on this policy")]
        InvalidBusinessName = 0x02,
        [EnumMember]
        [StringValue("Date of birth is invalid or does not match the policy")]
        InvalidDateOfBirth = 0x04,
        [EnumMember]
        [StringValue("Mailing Zip Code is invalid or does not match the policy")]
        InvalidZipCode = 0x08,
        [EnumMember]
        [StringValue("Policy not found")]
        InvalidPolicyNumber = 0x10
    }
}
