/*
 * One agent-firm contract row: the state, product, sub-product and version it covers, the
 * ActiveForNB and ActiveForRN flags, and its date window.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContracts
{
    public class GetAgentContractsResponse
    {
        public int FirmID { get; set; }
        public string State { get; set; }
        public string Product { get; set; }
        public string SubProduct { get; set; }
        public bool ActiveForNB { get; set; }
        public bool ActiveForRN { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a row whose source omits one holds DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime DateEff { get; set; }
        public DateTime DateExp { get; set; }
        public string ProductVersion { get; set; }
    }
}
