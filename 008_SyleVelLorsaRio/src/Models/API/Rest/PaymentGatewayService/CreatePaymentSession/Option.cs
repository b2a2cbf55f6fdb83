/*
 * One key/value string pair held in a Transaction's Options array.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Option
    /// </summary>
    public class Option
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
