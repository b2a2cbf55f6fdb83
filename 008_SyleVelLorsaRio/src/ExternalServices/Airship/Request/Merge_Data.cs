/*
 * Names a template and the Substitutions that fill it; JsonProperty fixes the lowercase wire
 * names, so renaming the C# properties leaves the JSON unchanged.
 */
namespace SyleVel.LorsaRio.ExternalServices.Airship.Request
{
    using Newtonsoft.Json;

    public class Merge_Data
    {
        [JsonProperty("template_id")]
        public string Template_Id { get; set; }
        
        [JsonProperty("substitutions")]
        public Substitutions Substitutions { get; set; }
    }
}
