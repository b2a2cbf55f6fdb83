/*
 * Request to load one policy by number, with a load option that starts at Default and may be
 * reassigned later.
 */
using System;
using SyleVel.LorsaRio.ExternalServices;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSGateway.Policy
{
    public class PolicyRequest : RestRequestObject
    {
        public string PolicyNumber { get; private set; }
        public PolicyLoadOption Option { get; set; }

        public PolicyRequest(string policyNumber)
        {
            // Whitespace-only numbers like "  " are rejected too, and they also raise
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(policyNumber))
            {
                throw new ArgumentNullException("policyNumber");
            }

            PolicyNumber = policyNumber;
            Option = PolicyLoadOption.Default;
        }
    }
}
