/*
 * Asks about one quote by policy id, state and product, naming the acting employee through a
 * nested Login.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.QuoteManagement
{
    public class QuoteManagementRequest
    {
        public int PolicyId { get; set; }
        public string State { get; set; }
        public string Product { get; set; }
        public Login Login { get; set; }
    }

    public class Login
    {
        public int EmployeeNum { get; set; }
    }
}
