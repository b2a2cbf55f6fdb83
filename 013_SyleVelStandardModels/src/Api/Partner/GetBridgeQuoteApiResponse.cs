/*
 * Bridge quote display data: application name, brand, vendor name and welcome message, all as
 * strings.
 */
namespace SyleVel.Standard.Models.Api.Partner
{
    public class GetBridgeQuoteApiResponse
    {
        public string ApplicationName { get; set; }

        public string Brand { get; set; }

        public string VendorName { get; set; }

        public string WelcomeMessage { get; set; }
    }
}
