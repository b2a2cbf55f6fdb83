/*
 * Holds one payment record as plain values; every member except EnteredDateTime is nullable, and
 * PmtSource is a string here rather than an enum.
 */
using System;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments
{
    public class PaymentHistory
    {
        public DateTime EnteredDateTime { get; set; }
        public string? CreditCardNumber { get; set; }
        public decimal? PaidPrem { get; set; }
        public string? CheckDesc { get; set; }
        public string? EnteredBy { get; set; }
        public string? PmtSource { get; set; }
    }
}
