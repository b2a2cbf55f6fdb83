/*
 * Vendor form and data-request identifiers with a user name and password, nested in the theme
 * response.
 */
namespace SyleVel.Standard.Models.Api.Partner
{
    public class EmailAutomation
    {
        public string VendorDataRequestId { get; set; }

        public string VendorFormNumber { get; set; }

        public string VendorUserName { get; set; }

        public string VendorPassword { get; set; }
    }
}
