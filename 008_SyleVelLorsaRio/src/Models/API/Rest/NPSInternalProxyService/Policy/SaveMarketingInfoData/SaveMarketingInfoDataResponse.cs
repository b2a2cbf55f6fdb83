/*
 * Reports whether the marketing save succeeded, with any returned messages.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.SaveMarketingInfoData
{
    public class SaveMarketingInfoDataResponse
    {
        public bool IsSuccessful { get; set; }
        public System.Collections.Generic.IList<string> Messages { get; set; }
    }
}
