/*
 * Describes one available payment plan: term, installment count, down payment percent, day counts
 * for the first and later installments, and flags about auto pay, direct bill and acceleration.
 */
namespace SyleVel.Standard.Models.Api.Billing;

public class PaymentPlanItem
{
	public int Id { get; set; }
	public int TermInMonths { get; set; }
	public int NumberOfInstallments { get; set; }
	public decimal DownPaymentPct { get; set; }
	public int FirstInstallDays { get; set; }
	public int SubsequentInstallmentDays { get; set; }
	public string Description { get; set; }
	public bool IsAutoPayOnlyOnNewBusiness { get; set; }
	public bool IsAccelerated { get; set; }
	public bool IsDirectBillOnlyOnNewBusiness { get; set; }
}
