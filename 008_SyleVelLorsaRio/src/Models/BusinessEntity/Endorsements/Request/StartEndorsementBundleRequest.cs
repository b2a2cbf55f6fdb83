/*
 * Starts an endorsement from a quote number and effective date; unlike the other requests, it
 * carries no bundle key.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class StartEndorsementBundleRequest
    {
        [JsonProperty]
        public int QuoteNumber { get; set; }
        [JsonProperty]
        public DateTime EffectiveDate { get; set; }
    }
}
