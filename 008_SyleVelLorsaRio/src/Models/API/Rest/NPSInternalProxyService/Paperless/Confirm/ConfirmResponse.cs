/*
 * Reports a success flag and a list of messages from confirmation.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Paperless.Confirm
{
    public class ConfirmResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
