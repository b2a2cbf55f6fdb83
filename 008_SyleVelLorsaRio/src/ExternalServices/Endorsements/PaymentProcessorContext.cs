using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents all the pertinent information for processing payments
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PaymentProcessorContext
    {
        /// <summary>
        /// Gets or sets a value indicate the CWPAnywhere payment document id
        /// </summary>
        [JsonProperty]
        public string DocumentId { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the login information of D2C or portal customer
        /// </summary>
        [JsonProperty]
        public LoginInformation LoginInformation { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the payment amount
        /// </summary>
        [JsonProperty]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the payment type (CreditCard or E-Check)
        /// </summary>
        [JsonProperty]
        public string PaymentType { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the credit card holder name
        /// </summary>
        [JsonProperty]
        public string CreditCardHolderName { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the credit card number
        /// </summary>
        [JsonProperty]
        public string CreditCardNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the expire month of credit card.
        /// </summary>
        [JsonProperty]
        public string ExpirationMonth { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the expire year of credit card
        /// </summary>
        [JsonProperty]
        public string ExpirationYear { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the zip code where the credit card bill sent
        /// </summary>
        [JsonProperty]
        public string CreditCardZip { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the CVV number of credit card
        /// </summary>
        [JsonProperty]
        public string CreditCardCVV { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the Credit card type (visa,master etc.)
        /// </summary>
        [JsonProperty]
        public string CreditCardType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it's debit card or not.
        /// </summary>
        [JsonProperty]
        public bool IsDebitCard { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the transaction no
        /// </summary>
        [JsonProperty]
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the e-check account number
        /// </summary>
        [JsonProperty]
        public string ECheckAccountNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the bank name of e-check
        /// </summary>
        [JsonProperty]
        public string ECheckBankName { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the account type of e-check
        /// </summary>
        [JsonProperty]
        public string AccountType { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the name of e-check account holder
        /// </summary>
        [JsonProperty]
        public string ECheckAccountHolderName { get; set; }

        /// <summary>
        /// Gets or sets a value indicate the routing number of e-check
        /// </summary>
        [JsonProperty]
        public string ECheckRoutingNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating weather it's a quick pay payment or normal.
        /// </summary>
        [JsonProperty]
        public bool QuickPay { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the payment is for reinstate or not
        /// </summary>
        [JsonProperty]
        public bool IsReinstate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating payment source
        /// </summary>
        [JsonProperty]
        public string PaymentSource { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it's a E-Comm (agent) or not
        /// </summary>
        [JsonProperty]
        public bool IsEcomm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it's a mobile (agent) or not
        /// </summary>
        [JsonProperty]
        public bool IsMobile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the customer payment save option selected or not
        /// </summary>
        [JsonProperty]
        public bool IsCustomerPaySave { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the customer payment save default option  or not
        /// </summary>
        [JsonProperty]
        public bool IsCustomerPayDefault { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the customer payment ID
        /// </summary>
        [JsonProperty]
        public string CustomerPayId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating downpayment amounts (For Unified Changes)
        /// </summary>
        [JsonProperty]
        public EndorsementDownpayment[] EndorsementDownpayments { get; set; }
    }
}
