/*
 * Deserialisation target for the details of a model result: its identity, processor, prediction,
 * score, class probabilities, language, type and timing.
 */
#nullable disable
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Response
{
    public class ModelDetails
    {
        [JsonProperty("MODELID")]
        public string ModelId { get; set; }

        [JsonProperty("MODELNAME")]
        public string ModelName { get; set; }

        [JsonProperty("PROCESSOR")]
        public string Processor { get; set; }

        [JsonProperty("PREDICTION")]
        public int Prediction { get; set; }

        [JsonProperty("SCORE")]
        public double Score { get; set; }

        /// <summary>
        /// Starts as an empty list, so it is not null when PROBABILITIES is absent from the JSON.
        /// </summary>
        [JsonProperty("PROBABILITIES")]
        public IList<double> Probabilities { get; set; } = new List<double>();

        [JsonProperty("LANG")]
        public string Language { get; set; }

        [JsonProperty("TYPE")]
        public string Type { get; set; }

        [JsonProperty("TIMESPENT")]
        public double TimeSpent { get; set; }

        /// <summary>
        /// Nullable, so null tells an absent ranking or holdout apart from 0 or false.
        /// </summary>
        [JsonProperty("RANKING")]
        public int? Ranking { get; set; }

        [JsonProperty("HOLDOUT")]
        public bool? HoldOut { get; set; }
    }
}
