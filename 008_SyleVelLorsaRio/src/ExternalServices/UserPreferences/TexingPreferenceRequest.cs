/*
 * Request and response shapes for viewing and saving texting campaign preferences. A view request
 * lists policies by PolicyId under PhoneModels, and its response wraps, under Value, phone records
 * that each carry the campaign IDs they are opted into. TextingPreferenceSetting has the same
 * phone fields as TextingPhoneInfo except PhoneNumberId, with UnitId cased differently from
 * UnitID, and it is the item type of the save request.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.UserPreferences
{
    public class TextingCampaignPreferences
    {
        public List<TextingPhoneInfo> OptedInTextingCampaigns { get; set; }
    }

    /// <summary>
    /// Unlike TextingPhoneInfo's ID array, each entry here pairs one campaign ID with an opt-in
    /// flag and the date it was added.
    /// </summary>
    public class TextingInfo
    {
        public List<TextingPreferenceInfo> Preferences { get; set; }
    }

    public class TextingPhoneInfo
    {
        public int PhoneNumberId { get; set; }
        public int PolicyId { get; set; }
        public int Priority { get; set; }
        public int PhoneType { get; set; }
        public string PhoneNumber { get; set; }
        public string UnitType { get; set; }
        /// <summary>
        /// Campaign IDs this phone is opted into, as a plain integer array.
        /// </summary>
        public int[] OptedInTextingCampaignIds { get; set; }
        public int UnitID { get; set; }
    }

    public class TextingPolicy
    {
        public int PolicyId { get; set; }
    }

    public class TextingPreferenceInfo
    {
        public int PhoneNumberId { get; set; }
        public int PolicyId { get; set; }
        public int TextingCampaignId { get; set; }
        public bool IsOptedIn { get; set; }
        public DateTime DateAdded { get; set; }
    }

    public class TextingPreferenceSetting
    {
        public int PolicyId { get; set; }
        public int Priority { get; set; }
        public int PhoneType { get; set; }
        public string PhoneNumber { get; set; }
        public int UnitId { get; set; }
        public string UnitType { get; set; }
        public int[] OptedInTextingCampaignIds { get; set; }
    }

    public class ViewTextingCampaignPreferencesRequest
    {
        public List<TextingPolicy> PhoneModels { get; set; }
    }

    public class ViewTextingCampaignPreferencesResponse
    {
        public TextingCampaignPreferences Value { get; set; }
        public string CorrelationId { get; set; }
        public List<string> Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
