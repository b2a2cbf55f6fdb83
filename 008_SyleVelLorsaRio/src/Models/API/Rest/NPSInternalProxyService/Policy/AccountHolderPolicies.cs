/*
 * Groups one account holder's personal-line policy, associated policies and holder information
 * under the holder's integer id. Each list and object stays null until set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AccountHolderPolicies
    {
        public int AccountHolderId { get; set; }

        public PersonalLinePolicy PersonalLinePolicy { get; set; }

        public List<AssociatedPolicy> AssociatedPolicies { get; set; }

        public AccountHolderInformation AccountHolderInformation { get; set; }
    }
}
