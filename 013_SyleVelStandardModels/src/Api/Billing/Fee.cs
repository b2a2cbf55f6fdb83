/*
 * One named fee amount, with an override marker and a flag for inclusion in the total price.
 */
namespace SyleVel.Standard.Models.Api.Billing;

public class Fee
{
	public string Name { get; set; }
	public decimal Amount { get; set; }
	public int OverriddenBy { get; set; }
	public bool IsIncludeInTotalPrice { get; set; }
}
