/*
 * Reports one available payment method together with the credit action codes that go with it.
 */
using System.Collections.Generic;

using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Billing;

public class AvailablePaymentMethodApiResponse 
{
	public PaymentMethodEnum PaymentMethod { get; set; }
	public IList<string> CreditActionCodes { get; set; }
}
