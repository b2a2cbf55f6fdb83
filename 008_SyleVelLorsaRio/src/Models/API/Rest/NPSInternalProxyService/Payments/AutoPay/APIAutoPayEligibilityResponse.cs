/*
 * Envelope whose boolean Value carries the auto-pay eligibility answer, alongside a correlation
 * id, a success flag, errors and messages.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class APIAutoPayEligibilityResponse
    {
        public bool Value { get; set; }
        public string CorrelationId { get; set; }
        public List<string> Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }
}
