/*
 * Wraps a nullable list of PolicyTermInfo items with the usual success flag and messages, and a
 * missing list stays null.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.LoadPolicyTermsByPolicyNumber
{
    public class LoadPolicyTermsByPolicyNumberResponse
    {
        #region  Public Properties
        public List<string>? Messages { get; set; }
        public bool IsSuccessful { get; set; }
        public List<PolicyTermInfo>? Value { get; set; }
        #endregion Public Properties
    }
}
