/*
 * Identifies one quote by number and type for an invoice schedule request.
 */
namespace SyleVel.Standard.Models.Api.Billing;

public class InvoiceQuote
{
	public int QuoteNumber { get; set; }
	public string Type { get; set; }
}
