/*
 * Deserialisation target for one signal: its id, timestamp and name, plus ten pass-through string
 * fields read from upper-case JSON keys. Every value, the timestamp included, is kept as a string.
 */
#nullable disable
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Partner.Response
{
    public class SignalDetail
    {
        [JsonProperty("SIGNALID")]
        public string SignalId { get; set; }

        /// <summary>
        /// Kept as a raw string; no date parsing happens here.
        /// </summary>
        [JsonProperty("TS")]
        public string TimeStamp { get; set; }

        [JsonProperty("NAME")]
        public string Name { get; set; }

        /// <summary>
        /// The ten pass-through properties map one-to-one to PASS_THROUGH_VALUE_1 through
        /// PASS_THROUGH_VALUE_10; FormotivModelRequest sends its session id under the lowercase
        /// pass_through_value_1.
        /// </summary>
        [JsonProperty("PASS_THROUGH_VALUE_1")]
        public string PassThroughValue1 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_2")]
        public string PassThroughValue2 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_3")]
        public string PassThroughValue3 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_4")]
        public string PassThroughValue4 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_5")]
        public string PassThroughValue5 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_6")]
        public string PassThroughValue6 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_7")]
        public string PassThroughValue7 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_8")]
        public string PassThroughValue8 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_9")]
        public string PassThroughValue9 { get; set; }

        [JsonProperty("PASS_THROUGH_VALUE_10")]
        public string PassThroughValue10 { get; set; }
    }
}
