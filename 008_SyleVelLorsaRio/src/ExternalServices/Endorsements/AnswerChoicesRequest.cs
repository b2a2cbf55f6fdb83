/*
 * Query parameters for looking up answer choices to one question: customer group, firm, product
 * code and version, question name and type, rating date and state. Each is renamed to a camel-case
 * key by its attribute; for example, ProductCode is sent as product.
 */
using System;

using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AnswerChoicesRequest : RestRequestObject
    {
        [JsonProperty("customerGroup")]
        public string CustomerGroup { get; set; }

        [JsonProperty("firmId")]
        public int FirmId { get; set; }

        [JsonProperty("product")]
        public string ProductCode { get; set; }

        [JsonProperty("productVersion")]
        public string ProductVersion { get; set; }

        [JsonProperty("questionName")]
        public string QuestionName { get; set; }

        [JsonProperty("questionType")]
        public string QuestionType { get; set; }

        [JsonProperty("ratingDate")]
        public DateTime RatingDate { get; set; }

        [JsonProperty("state")]
        public string StateAbbreviation { get; set; }
    }
}
