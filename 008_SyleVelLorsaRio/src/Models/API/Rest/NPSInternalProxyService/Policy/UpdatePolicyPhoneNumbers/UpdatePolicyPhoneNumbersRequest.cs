/*
 * Two request shapes for updating a policy's phones: a list of any length, or a V2 form with three
 * named slots.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.UpdatePolicyPhoneNumbers
{
    public class UpdatePolicyPhoneNumbersRequest
    {
        public int PolicyId { get; set; }
        public List<PhoneNumberInfo> PhoneNumbers { get; set; }
    }

    /// <summary>
    /// V2 holds at most three numbers; a fourth has no slot, and an unused slot stays null.
    /// </summary>
    public class UpdatePolicyPhoneNumbersRequestV2
    {
        public int PolicyId { get; set; }
        public PhoneNumberInfo PhoneOne { get; set; }
        public PhoneNumberInfo PhoneTwo { get; set; }
        public PhoneNumberInfo PhoneThree { get; set; }
    }
}
