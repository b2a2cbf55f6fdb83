/*
 * Token response whose snake_case and lowercase property names are themselves the JSON member
 * names, since no JsonProperty attributes rename them; every field, including counts and expiry
 * values, is kept as a string.
 */
namespace SyleVel.LorsaRio.ExternalServices.RoadsideAssistance
{
    public class ArityTokenResponse
    {
        public string refresh_token_expires_in { get; set; }
        public string api_product_list { get; set; }
        /// <summary>
        /// The only array member, so it expects a JSON array of strings.
        /// </summary>
        public string[] api_product_list_json { get; set; }
        public string organization_name { get; set; }
        public string developeremail { get; set; }
        public string token_type { get; set; }
        public string issued_at { get; set; }
        public string client_id { get; set; }
        public string access_token { get; set; }
        public string application_name { get; set; }
        public string scope { get; set; }
        public string expires_in { get; set; }
        public string refresh_count { get; set; }
        public string status { get; set; }
    }
}
