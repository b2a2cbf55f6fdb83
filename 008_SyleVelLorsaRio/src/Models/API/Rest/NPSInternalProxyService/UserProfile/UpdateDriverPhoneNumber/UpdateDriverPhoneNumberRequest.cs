/*
 * Sets a driver's phone number under the same driver, policy and priority keys as the email
 * request, with a phone type and a ServiceTexts flag sent as given.
 */
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.UserProfile.UpdateDriverPhoneNumber
{
    /// <summary>
    /// Update Driver PhoneNumber Request
    /// </summary>
    public class UpdateDriverPhoneNumberRequest
    {
        public int DriverNumber { get; set; }
        public int PolicyId { get; set; }
        public int Priority { get; set; }
        public string PhoneNumber { get; set; }

        public string PhoneType { get; set; }

        public bool ServiceTexts {  get; set; }
    }
}
