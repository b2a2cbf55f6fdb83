namespace SyleVel.Standard.Models.Api.Payment;

/// <summary>
/// Card details of a bind payment, beside BankAccount.
/// </summary>
public class CreditCard
{
}
