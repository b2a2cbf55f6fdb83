/*
 * Save request body holding a list of texting preference settings under PhoneModels.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.UserPreferences
{
    public class SaveTextingPreferenceRequest
    {
        public List<TextingPreferenceSetting> PhoneModels { get; set; }
    }
}
