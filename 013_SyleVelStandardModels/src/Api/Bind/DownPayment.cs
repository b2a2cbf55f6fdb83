/*
 * Holds a down payment amount with the tax id and merchant id sent alongside it.
 */
namespace SyleVel.Standard.Models.Api.Bind;

public class DownPayment
{
	public decimal Amount { get; set; }
	public string FederalTaxIDNumber { get; set; }
	public string MerchantID { get; set; }
}
