/*
 * Records a down payment's transaction number and whether it was declined.
 */
namespace SyleVel.Standard.Models.Api.Bind;

public class DownPaymentTransaction
{
	public string TransactionNumber { get; set; }
	public bool IsDeclined { get; set; }
}
