/*
 * Request to start a bridge quote from a vendor's quote, with vendor, agent, employee and office
 * identifiers.
 */
namespace SyleVel.Standard.Models.Api.Quote
{
    public class BridgeQuoteApiRequest
    {
        public string VendorId { get; set; }

        public int VendorDatabaseId { get; set; }

        public int VendorQuoteNumber { get; set; }

        public int EmployeeNumber { get; set; }

        /// <summary>
        /// TermLength is text, while the identifiers around it are ints.
        /// </summary>
        public string TermLength { get; set; }

        public int AgentId { get; set; }

        public string CurrentCustomerInteraction { get; set; }

        public int OfficeAccessCode { get; set; }

        public int AgentGroup { get; set; }
    }
}
