/*
 * Automatic payment setup: a PaymentMethods value, the first draft date and a recurring draft day.
 */
using SyleVel.Standard.Models.Api.Payment.Enum;

using System;

namespace SyleVel.Standard.Models.Api.Payment
{
    public class AutoPayment
    {
        public PaymentMethods PaymentMethod { get; set; }

        public DateTime InitialDraftDate { get; set; }

        public int DraftDay { get; set; }
    }
}
