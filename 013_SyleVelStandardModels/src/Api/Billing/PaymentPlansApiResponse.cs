/*
 * Returns the list of available payment plans, which is null unless set.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Billing
{ 
	public class PaymentPlansApiResponse
	{
		public IList<PaymentPlanItem> AvailablePaymentPlans { get; set; }
	}
}
