/*
 * Tag groups of a Channel, each one a string array of tag values; with no JsonProperty attributes,
 * the property names serve as the JSON keys and must keep their spelling.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    public class Tag_Groups
    {
        public string[] ua_background_enabled { get; set; }
        public string[] ua_android_app_version { get; set; }
        public string[] ua_locale_country { get; set; }
        public string[] ua_locale_language { get; set; }
        public string[] ua_android_sdk_version { get; set; }
        public string[] ua_android_version { get; set; }
        public string[] ua_opt_in { get; set; }
        public string[] timezone { get; set; }
        /// <summary>
        /// This array of tags is separate from the single named_user_id string on Channel.
        /// </summary>
        public string[] named_user_id { get; set; }
        public string[] ua_mobile_platform { get; set; }
        public string[] uaorchestration { get; set; }
    }
}
