/*
 * Returns payment plan options, a success flag and messages. Messages starts empty, but
 * PaymentDetails starts as null.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Billing
{
    public class PaymentDetailsApiResponse
    {
        public List<PaymentDetailItem> PaymentDetails { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; } = [ ];
    }
}
