/*
 * Sets a driver's email, adding an address and its type to the driver, policy and priority keys
 * used by the removal requests.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile.UpdateDriverEmail
{
    /// <summary>
    /// Update Driver Email Request
    /// </summary>
    public class UpdateDriverEmailRequest
    {
        public int DriverNumber { get; set; }
        public int PolicyId { get; set; }
        public int Priority { get; set; }
        public string EmailAddress { get; set; }

        public string EmailType { get; set; }
    }
}
