/*
 * Tiering result: a tier number, a success flag and messages.
 */
namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWTieringApiResponse
    {
        public int UnderwritingTier { get; set; }

        public bool IsSuccessful { get; set; }

        public string[] Messages { get; set; }
    }
}
