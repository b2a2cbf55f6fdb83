/*
 * Reports an outcome through two separate, independent boolean flags and an array of messages.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.GoPaperless
{
    public class ConfirmGoPaperlessResponse
    {
        public bool IsSuccessful { get; set; }
        public bool Success { get; set; }
        public string[] Messages { get; set; }
    }
}
