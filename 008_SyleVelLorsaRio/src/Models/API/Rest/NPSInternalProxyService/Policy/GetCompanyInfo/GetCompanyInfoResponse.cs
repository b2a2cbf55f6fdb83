using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetCompanyInfo
{
    /// <summary>
    /// Response from GetCompanyInfo
    /// </summary>
    public class GetCompanyInfoResponse
    {
        /// <summary>
        /// Use the correlation ID to match the request from the response.
        /// </summary>
        public string? CorrelationId { get; set; }

        /// <summary>
        /// Success (http response 200) or Failiure (exception 500).
        /// </summary>
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// Error messages or warnings.
        /// </summary>
        public List<string>? Messages { get; set; }
        /// <summary>
        /// Typed as CompanyInfo, not the CompanyContactInfo declared below.
        /// </summary>
        public CompanyInfo? Value { get; set;}
    }
    /// <summary>
    /// RateManual is non-nullable and reads 0 when omitted, while ContactId stays null.
    /// </summary>
    public class CompanyContactInfo
    {
        public int RateManual { get; set; }
        public string? RateManualDescription { get; set; }
        public int? ContactId { get; set; }
        public string? BusinessType { get; set; }
        public string? WebSite { get; set; }
        public string? IvrPaymentPhoneNumber { get; set; }
        public string? CustomerServicePhoneNumber { get; set; }
        /// <summary>
        /// The Ppamc and Cv pairs hold separate fax and email contacts per product group.
        /// </summary>
        public string? CustomerServiceFaxPpamc { get; set; }
        public string? CustomerServiceFaxCv { get; set; }
        public string? CustomerServiceEmailAddressPpamc { get; set; }
        public string? CustomerServiceEmailAddressCv { get; set; }
    }

}
