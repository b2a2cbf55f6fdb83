/*
 * Picks the driver email to remove by driver number, policy id and priority; all three are ints
 * defaulting to 0.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile.RemoveDriverEmail
{
    /// <summary>
    /// Update Remove DriverEmail Request
    /// </summary>
    public class RemoveDriverEmailRequest
    {
        public int DriverNumber { get; set; }
        public int PolicyId { get; set; }
        public int Priority { get; set; }
    }
}
