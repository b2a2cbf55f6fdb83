/*
 * Request that carries a document id, quote id, vehicle id and a list of AdditionalInterestChange
 * entries, each holding patch documents for one interest.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class ChangeAdditionalInterestRequest : RestRequestObject
    {
        public string DocumentId { get; set; }

        public int QuoteId { get; set; }

        public int VehicleId { get; set; }

        [JsonProperty]
        public List<AdditionalInterestChange> AdditionalInterestChanges { get; set; }
    }
}
