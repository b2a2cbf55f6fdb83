/*
 * Request body whose three properties serialize under camelCase JSON names: a policy number, a
 * ThemeOptions theme and a return URL.
 */
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Claims
{
    public class GetFNOLRequest
    {        
        [JsonProperty("policyNumber")]
        public string PolicyNumber { get; set; }

        [JsonProperty("themeName")]
        public ThemeOptions ThemeName { get; set; }

        [JsonProperty("returnUrl")]
        public string ReturnUrl { get; set; }
    }
}
