/*
 * Contact and policy details for a quote: dates, firm and agent ids, the insured's name, email and
 * address, and customer service contact lines.
 */
using System;

namespace SyleVel.Standard.Models.Api.Quote
{
    public class QuoteContactInfoApiResponse
    {
        public int QuoteNumber { get; set; }

        public string Product { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset value reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime DateEffective { get; set; }

        public DateTime DateExpiration { get; set; }

        public int FirmId { get; set; }

        public int RateManual { get; set; }

        public int AgentId { get; set; }

        public int PolicyId { get; set; }

        public string BusinessEntity { get; set; }

        public string BusinessName { get; set; }

        public string InsuredEmail { get; set; }

        public string InsuredFirstName { get; set; }

        public string InsuredLastName { get; set; }

        public string InsuredAddress1 { get; set; }

        public string InsuredAddress2 { get; set; }

        public string InsuredAddressCity { get; set; }

        public string InsuredAddressState { get; set; }

        /// <summary>
        /// The zip is a string, so a value like "01234" keeps its leading zero.
        /// </summary>
        public string InsuredAddressZip { get; set; }

        public string CustomerServiceStreetAddress { get; set; }

        /// <summary>
        /// City, state and zip come joined in one string here, while the insured's address is split
        /// into separate fields.
        /// </summary>
        public string CustomerServiceCityStateZip { get; set; }

        public string CustomerServicePhone { get; set; }

        public string CustomerServiceFaxCV { get; set; }

        public string CustomerServiceFaxPPAMC { get; set; }

        public string CustomerServiceEmailPPAMC { get; set; }

        public string CustomerServiceWebsite { get; set; }

        public string CustomerServiceCompanyName { get; set; }
    }
}
