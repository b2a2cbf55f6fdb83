/*
 * A vehicle history bundle request whose accident and branded title switches are stored as bits of
 * Options. Only the marked members are serialized: bundle key, title duration, options, quote
 * number and vehicle key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{

    [JsonObject(MemberSerialization.OptIn)]
    public class VehicleHistoryBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; set; }
        public bool HasAccident
        {
            get
            {
                return Options.HasFlag(VehicleHistoryFlags.Accidents);
            }
            set
            {
                // Sets or clears only the Accidents bit and leaves the others as they were.
                // Starting from BrandedTitle, true gives Accidents | BrandedTitle and false gives
                // back BrandedTitle; HasBrandedTitle works the same way on its own bit.
                Options = (value)
                    ? (Options | VehicleHistoryFlags.Accidents)
                    : (Options & ~VehicleHistoryFlags.Accidents);
            }
        }
        public bool HasBrandedTitle
        {
            get
            {
                return Options.HasFlag(VehicleHistoryFlags.BrandedTitle);
            }
            set
            {
                Options = (value)
                    ? (Options | VehicleHistoryFlags.BrandedTitle)
                    : (Options & ~VehicleHistoryFlags.BrandedTitle);
            }
        }
        [JsonProperty]
        public int TitleDuration { get; set; }
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public VehicleHistoryFlags Options { get; set; }
        [JsonProperty]
        public int QuoteNumber { get; set; }
        [JsonProperty]
        public int VehicleKey { get; set; }
    }
}
