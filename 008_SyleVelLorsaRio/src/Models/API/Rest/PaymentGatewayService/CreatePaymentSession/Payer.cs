/*
 * Identifies who pays: name, email, a reference id and a free-form Custom string.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Payer
    /// </summary>
    public class Payer
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Custom { get; set; }
        public string ReferenceId { get; set; }
    }
}
