/*
 * Same three keys as RemoveDriverEmailRequest, here selecting which driver phone number to remove.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile.RemoveDriverPhoneNumber
{
    /// <summary>
    /// Update Update DriverPhoneNumber Request
    /// </summary>
    public class RemoveDriverPhoneNumberRequest
    {
        public int DriverNumber { get; set; }
        public int PolicyId { get; set; }
        public int Priority { get; set; }
    }
}
