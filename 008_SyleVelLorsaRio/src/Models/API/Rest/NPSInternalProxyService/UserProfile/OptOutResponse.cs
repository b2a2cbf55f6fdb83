/*
 * Opt-out result whose Messages starts as an empty list, so callers can add or enumerate without a
 * null check.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile
{
    /// <summary>
    /// OptOut Response
    /// </summary>
    public class OptOutResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; } = new List<string>();
    }
}
