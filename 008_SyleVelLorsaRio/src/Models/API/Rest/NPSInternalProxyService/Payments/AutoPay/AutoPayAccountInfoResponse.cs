/*
 * Returns the current auto-pay account in an envelope with a correlation id, a success flag,
 * errors and messages. The AccountInfo payload pairs a payment method string and a desired draft
 * day with both a card block and a bank (ACH) block, and either block stays null when not set.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class AutoPayAccountInfoResponse
    {
        public AccountInfo Value { get; set; }
        public string CorrelationId { get; set; }
        public string[] Errors { get; set; }
        public bool IsSuccessful { get; set; }
        public List<string> Messages { get; set; }
    }

    public class AccountInfo
    {
        public CreditCardDetails CreditCardDetails { get; set; }
        public ACHEntryDetails ACHEntryDetails { get; set; }
        public string PaymentMethod { get; set; }
        public int DesiredDraftDay { get; set; }
    }

    public class CreditCardDetails
    {
        public string CardHolderName { get; set; }
        public string CreditCardLastFour { get; set; }
        public string ZipCode { get; set; }
        public int ExpirationMonth { get; set; }
        public int ExpirationYear { get; set; }
        public string CardType { get; set; }
        /// <summary>
        /// DateCancelled is non-nullable, so an unset value reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DateCancelled { get; set; }
    }

    public class ACHEntryDetails
    {
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public int AccountType { get; set; }
    }
}
