/*
 * Save reply whose Value carries the stored texting preferences, alongside a correlation
 * identifier, error and message lists, and a success flag.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.UserPreferences
{
    public class SaveTextingPreferenceResponse
    {
        public TextingInfo Value { get; set; }

        public string CorrelationId { get; set; }

        public List<string> Errors { get; set; }

        public bool IsSuccessful { get; set; }

        public List<string> Messages { get; set; }
    }
}
