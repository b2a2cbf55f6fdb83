/*
 * Carries a download payload that pairs a user name with a nested IDCardRequest holding the
 * policy, endorsement, employee and unit numbers.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.IDCards
{
    public class DownloadIDCardRequest
    {
        [JsonProperty("userName")]
        public string? UserName { get; set; }

        [JsonProperty("idCardRequest")]
        public IDCardRequest? IDCardRequest { get; set; }
    }
}
