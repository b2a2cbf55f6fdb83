/*
 * Request keyed by a rate manual number and a response holding a correlation id, success flag,
 * messages and company contact details.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.CompanyInfo
{
    public class GetCompanyContactInformationRequest
    {
        public int RateManual { get; set; }
    }

    public class GetCompanyContactInformationResponse
    {
        public string CorrelationId { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        /// <summary>
        /// Fully qualified because CompanyContactInfo lives in the Policy.GetCompanyInfo namespace,
        /// which is not imported here.
        /// </summary>
        public SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetCompanyInfo.CompanyContactInfo Value { get; set; }
    }
}
