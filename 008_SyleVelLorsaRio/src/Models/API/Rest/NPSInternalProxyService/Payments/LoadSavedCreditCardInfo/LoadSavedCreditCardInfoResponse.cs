/*
 * Returns saved card records in a lower-case value list, together with a success flag and
 * messages.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.LoadSavedCreditCardInfo
{
    public class LoadSavedCreditCardInfoResponse
    {
        public List<SavedCreditCardInfo> value { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
