/*
 * Records one page view of a UI session for vendor reporting. It holds client, session and page
 * identifiers, load, exit and submit times, device and browser details, campaign and account ids,
 * payment amounts and the application rules that fired.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData
{
    [Serializable]
    public class UISnapshotData
    {
        public string ClientID { get; set; }
        public string SessionID { get; set; }
        public string PageID { get; set; }
        public string TrackingID { get; set; }
        /// <summary>
        /// These DateTime fields are non-nullable, so any time left unset stays DateTime.MinValue
        /// instead of null.
        /// </summary>
        public DateTime PageLoadedTime { get; set; }
        public DateTime PageExitTime { get; set; }
        public string PageClientTrackingSeqNumber { get; set; }
        public string PageSessionTrackingSeqNumber { get; set; }
        public DateTime PageSubmitTime { get; set; }
        public string Device { get; set; }
        public string Browser { get; set; }
        public string SessionType { get; set; }
        public string SessionBrand { get; set; }
        public string CampaignID { get; set; }
        public DateTime ClientStartDateTime { get; set; }
        public DateTime SessionStartDateTime { get; set; }
        public string AccountID { get; set; }
        public string ProductType { get; set; }
        /// <summary>
        /// Kept as a string rather than a bool, so any text value passes through unchanged.
        /// </summary>
        public string IsNewQuote { get; set; }
        public decimal DownPaymentAmount { get; set; }
        public decimal InstallmentAmount { get; set; }
        /// <summary>
        /// Uses a list of pairs rather than a dictionary, so the same rule key may appear more than
        /// once.
        /// </summary>
        public List<KeyValuePair<string, string>> TriggeredApplicationRules { get; set; }
    }
}
