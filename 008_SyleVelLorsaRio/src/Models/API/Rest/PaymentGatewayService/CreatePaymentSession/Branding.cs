/*
 * One key/value string pair; a Transaction holds an array of these.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Branding
    /// </summary>
    public class Branding
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
