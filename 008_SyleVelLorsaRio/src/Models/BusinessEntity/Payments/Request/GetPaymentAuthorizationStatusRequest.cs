/*
 * Identifies a payment authorization to check by a record id, a transaction id and a payment
 * session Guid, each mapped to a fixed JSON key.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request
{
    public class GetPaymentAuthorizationStatusRequest
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("transactionId")]
        public string TransactionId { get; set; }
        [JsonProperty("paymentSessionId")]
        public Guid PaymentSessionId { get; set; }
    }
}
