/*
 * One line item: a label and a float amount, unlike the decimal Transaction.Total.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Detail
    /// </summary>
    public class Detail
    {
        public string Item { get; set; }

        public float Amount { get; set; }
    }
}
