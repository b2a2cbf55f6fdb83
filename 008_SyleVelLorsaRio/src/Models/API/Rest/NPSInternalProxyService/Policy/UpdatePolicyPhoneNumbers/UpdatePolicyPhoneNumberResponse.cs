/*
 * Reports whether the phone update succeeded, with any returned messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.UpdatePolicyPhoneNumbers
{
    public class UpdatePolicyPhoneNumberResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
