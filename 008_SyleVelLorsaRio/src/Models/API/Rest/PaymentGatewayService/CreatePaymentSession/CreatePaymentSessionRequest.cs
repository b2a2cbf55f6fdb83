/*
 * Opens a payment session for one Transaction, with an intent, a note, an expiry and the URLs for
 * return, timeout, cancel and authorizing. ExpirationTime is a DateTime here but a string in the
 * response.
 */
using System;
using System.Text.Json.Serialization;
using SyleVel.LorsaRio.Models.Extensions;

namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Request
    /// </summary>
    public class CreatePaymentSessionRequest
    {
        public string Intent { get; set; }
        public DateTime ExpirationTime { get; set; }

        public string NoteToPayer { get; set; }
        public string ReturnUrl { get; set; }
        public string TimeoutUrl { get; set; }
        public string CancelUrl { get; set; }
        public string OnAuthorizingUrl { get; set; }
        public Transaction Transaction { get; set; }
    }
}
