/*
 * Amount, currency and description of what is being paid, with invoice id, payer and an
 * Authorization sub-object, both null by default.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.PaymentGatewayService.CreatePaymentSession
{
    /// <summary>
    /// CreatePaymentSession Trsanction
    /// </summary>
    public class Transaction
    {
        public decimal Total { get; set; }
        public bool RecurringSetup { get; set; }
        public string Currency { get; set; }
        public string Description { get; set; }
        public string Custom { get; set; }
        public string InvoiceId { get; set; }
        /// <summary>
        /// The three arrays start empty, not null, so they can be enumerated at once; being arrays,
        /// they are replaced rather than appended to.
        /// </summary>
        public Detail[] Details { get; set; } = Array.Empty<Detail>();
        public Option[] Options { get; set; } = Array.Empty<Option>();
        public Branding[] Brandings { get; set; } = Array.Empty<Branding>();
        public Payer Payer { get; set; }
        public Authorization Authorization { get; set; }
        public string Id { get; set; }
    }
}
