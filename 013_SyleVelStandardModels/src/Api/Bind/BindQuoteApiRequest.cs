/*
 * Carries a quote container plus the employee and user binding it, with the payment type and
 * source. It also holds separate card, bank account, down payment, auto payment and gateway
 * objects, each a reference that stays null unless assigned.
 */
#region using directives

using SyleVel.Standard.Models.Api.Payment;
using SyleVel.Standard.Models.Api.Payment.Enum;

#endregion

namespace SyleVel.Standard.Models.Api.Bind;

public class BindQuoteApiRequest
{
	public CoreContainer Container { get; set; }
	public int EmployeeId { get; set; }
	public string UserName { get; set; }
	public PaymentTypes PaymentType { get; set; }
	public PaymentSources PaymentSource { get; set; }
	public CreditCard CreditCardInfo { get; set; }
	public BankAccount BankAccountInfo { get; set; }
	public DownPayment DownPaymentInfo { get; set; }
	public AutoPayment AutoPaymentInfo { get; set; }
	public GatewayPayment PaymentGatewayBindRequest { get; set; }
}
