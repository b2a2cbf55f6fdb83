/*
 * Wraps a list of phone number entries for a policy in the usual correlation id, success flag and
 * messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.LoadPolicyNumbersByPolicyId
{
    public class LoadPhoneNumbersByPolicyIdResponse 
    {
        #region  Public Properties

        public string? CorrelationId { get; set; }

        public bool IsSuccessful { get; set; }

        public List<string>? Messages { get; set; }

        public PolicyPhoneNumbers? Value { get; set; }

        #endregion Public Properties
    }

    public class PolicyPhoneNumbers
    {
        /// <summary>
        /// Has no initializer, so it is null rather than empty until set.
        /// </summary>
        public List<PhoneNumberInfo> PhoneNumbers { get; set; }
    }
}
