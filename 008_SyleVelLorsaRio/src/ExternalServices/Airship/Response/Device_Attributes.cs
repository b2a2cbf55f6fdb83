/*
 * Flat set of string device attributes nested in a Channel; with no JsonProperty attributes, each
 * property name must match its JSON key exactly.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Response
{
    public class Device_Attributes
    {
        public string ua_named_user_id { get; set; }
        public string ua_nu_language { get; set; }
        public string ua_device_os { get; set; }
        public string ua_country { get; set; }
        public string ua_device_model { get; set; }
        public string ua_local_tz { get; set; }
        public string ua_app_version { get; set; }
        /// <summary>
        /// The ua_nu_ keys are bound apart from ua_language, ua_country and ua_local_tz, so each
        /// pair can carry different values.
        /// </summary>
        public string ua_nu_local_tz { get; set; }
        public string ua_language { get; set; }
        public string ua_sdk_version { get; set; }
        public string ua_carrier { get; set; }
        public string ua_nu_country { get; set; }

    }
}
