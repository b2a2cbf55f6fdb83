/*
 * Envelope around firm details: full and short firm names and a NAIC number, with success flag,
 * errors and messages.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.Company
{
    public class GetCompanyInfoResponse
    {
        public CompanyInfo Value { get; set; }
        /// <summary>
        /// Nullable here, so an absent flag stays null instead of reading false.
        /// </summary>
        public bool? IsSuccessful { get; set; }
        public List<string> Errors { get; set; }
        public List<string> Messages { get; set; }

    }

    public class CompanyInfo
    {
        public string FirmName { get; set; }
        public string FirmNameShort { get; set; }
        public int NaicNumber { get; set; }
    }
}
