/*
 * Returns saved e-check records in a lower-case value list, together with a success flag and
 * messages.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.LoadSavedECheckInfo
{
    public class LoadSavedECheckInfoResponse
    {
        public List<SavedECheckInfo> value { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
