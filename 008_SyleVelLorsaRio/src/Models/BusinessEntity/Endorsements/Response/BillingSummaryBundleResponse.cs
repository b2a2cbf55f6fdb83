/*
 * Billing figures for an endorsement bundle, together with the response that carries them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response
{
    /// <summary>
    /// The four amounts are decimal so that sums keep exact cents; under opt-in serialization, any
    /// amount missing from the JSON stays 0.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class BillingSummaryBundleInfo
    {
        [JsonProperty]
        public decimal DownPayment { get; set; }

        [JsonProperty]
        public decimal CurrentDue { get; set; }

        [JsonProperty]
        public decimal OtherAmount { get; set; }

        [JsonProperty]
        public decimal BalanceRemaining { get; set; }
    }

    public class BillingSummaryBundleResponse : ChangeTrackingRoot, IBaseResponse
    {
        private bool _successful = default(bool);
        private BillingSummaryBundleInfo _Info = default(BillingSummaryBundleInfo);

        public bool Successful { get { return _successful; } set { Set(ref _successful, value); } }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        /// <summary>
        /// Info is null until it is assigned through Set, for example on a response whose
        /// Successful is false.
        /// </summary>
        public BillingSummaryBundleInfo Info
        {
            get { return _Info; }
            set { Set(ref _Info, value); }
        }

        private List<string> _messages = new List<string>();
    }
}
