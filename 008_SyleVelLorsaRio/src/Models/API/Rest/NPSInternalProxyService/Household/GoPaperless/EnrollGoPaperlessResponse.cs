/*
 * Enrollment result with two success flags and messages held as an array, not a list.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.GoPaperless
{
    public class EnrollGoPaperlessResponse
    {
        public bool IsSuccessful { get; set; }
        public bool Success { get; set; }
        public string[] Messages { get; set; }
    }
}
