/*
 * Save-phone reply with a string correlation identifier, error and message arrays, and a success
 * flag.
 */
namespace SyleVel.LorsaRio.ExternalServices.UserPreferences
{
    public class SavePhoneResponse
    {
        public string CorrelationId { get; set; }

        public string[] Errors { get; set; }

        public bool IsSuccessful { get; set; }

        public string[] Messages { get; set; }
    }
}
