/*
 * Result of a reinstatement request: a success flag plus a message list, which starts null rather
 * than empty.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Reinstatement.Process
{
    /// <summary>
    /// Reinstatement Response
    /// </summary>
    public class ReinstatementResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
