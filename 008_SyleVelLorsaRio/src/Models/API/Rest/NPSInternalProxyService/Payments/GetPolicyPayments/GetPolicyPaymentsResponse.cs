/*
 * Returns a success flag, messages and the list of policy payments in Value.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.GetPolicyPayments
{
    public class GetPolicyPaymentsResponse
    {
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
        public List<PolicyPayment> Value { get; set; }
    }
}
