/*
 * Reports a success flag and a list of messages from enrollment.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Paperless.Enroll
{
    public class EnrollResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
