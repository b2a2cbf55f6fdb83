/*
 * Describes a gateway payment: its type, session and transaction ids, down payment amount, mobile
 * flag and merchant id.
 */
using SyleVel.Standard.Models.Container.Payment.Enums;

namespace SyleVel.Standard.Models.Api.Bind;

public class GatewayPayment
{
	public PaymentTypeEnum PaymentType { get; set; }
	public string PaymentSessionId { get; set; }
	public string TransactionId { get; set; }
	public decimal DownPaymentAmount { get; set; }
	public bool IsMobile { get; set; }
	public string MerchantId { get; set; }
}
