/*
 * Describes a created payment session: its payment URL and session id, status, tenant, token and
 * times, echoing the request's intent, note and URLs. Every time here is a string, so it must be
 * parsed before comparing, and Transaction reuses the same class as the request.
 */
using System.Text.Json.Serialization;
using SyleVel.LorsaRio.Models.Extensions;

namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Resopnse
    /// </summary>
    public class CreatePaymentSessionResponse
    {
        public string PaymentUrl { get; set; }
        public string PaymentSessionId { get; set; }
        public string Status { get; set; }
        public string TenantId { get; set; }
        public string Intent { get; set; }
        public string CreatedTime { get; set; }
        public string Token { get; set; }
        public string UpdatedTime { get; set; }
        public string ExpirationTime { get; set; }
        public string NoteToPayer { get; set; }
        public string ReturnUrl { get; set; }
        public string CancelUrl { get; set; }
        public string OnAuthorizingUrl { get; set; }
        public Transaction Transaction { get; set; }
    }
}
