/*
 * Enumerates password-change states for data-contract serialization by member name; values count
 * up from 0 in declaration order, so an unset field defaults to WebServiceUnhandledException (0).
 */
using System;
using System.Runtime.Serialization;

namespace SyleVel.Models.Account
{
    [Serializable]
    [DataContract(Namespace = "http://SyleVel.Models/Account/Enums/")]
    public enum ChangePasswordState
    {
        [EnumMember]
        WebServiceUnhandledException,

        [EnumMember]
        OldAndNewPasswordsMatch,

        [EnumMember]
        OldPasswordVerificationFailure,

        [EnumMember]
        NewPasswordVerificationFailure,

        [EnumMember]
        NewPasswordInvalid,

        [EnumMember]
        Success,

        [EnumMember]
        PasswordRecentlyUsed
    }
}
