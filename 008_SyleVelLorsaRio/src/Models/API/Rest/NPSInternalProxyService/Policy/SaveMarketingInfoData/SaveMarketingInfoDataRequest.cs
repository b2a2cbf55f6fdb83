/*
 * Sends marketing data points, each a Data key with its Value, for one policy and endorsement
 * number.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.SaveMarketingInfoData
{
    public class MarketingInfoApiDataPoints
    {
        public string Data { get; set; }

        public string Value { get; set; }
    }

    public class SaveMarketingInfoDataRequest
    {
        public int PolicyID { get; set; }
        public int EndorsementNumber { get; set; }
        /// <summary>
        /// Details is an IList that stays null until assigned.
        /// </summary>
        public System.Collections.Generic.IList<MarketingInfoApiDataPoints> Details { get; set; }
    }
}
