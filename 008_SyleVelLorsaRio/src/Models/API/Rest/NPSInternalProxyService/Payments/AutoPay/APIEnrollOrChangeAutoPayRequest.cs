/*
 * Requests enrolling in or changing auto-pay for an account holder's primary policy. It has both
 * an ECheckAccount slot and a CreditCard slot alongside a NewPaymentMethod string, and the type
 * itself does not require that only one be filled. Identity travels both as flat fields and inside
 * a LoginInformation object from the same namespace.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class APIEnrollOrChangeAutoPayRequest
    {
        public int AccountHolderId { get; set; }
        public int PrimaryPolicyId { get; set; }
        public string NewPaymentMethod { get; set; }
        public int EmployeeNumber { get; set; }
        public string UserName { get; set; }
        public int AgentId { get; set; }
        public int DraftDay { get; set; }
        public ECheckAccount ECheckAccount { get; set; }
        public CreditCard CreditCard { get; set; }
        public DateTime EffectiveDate { get; set; }
        public string LoginType { get; set; } 
        public LoginInformation LoginInformation { get; set; }
    }

    /// <summary>
    /// Holds plain and encrypted routing and account numbers side by side, plus an int account
    /// type.
    /// </summary>
    public class ECheckAccount
    {
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        public int AccountType { get; set; }
        public string BankName { get; set; }
        public string CustomerACHID { get; set; }
        public string EncryptedRoutingNumber { get; set; }
        public string EncryptedAccountNumber { get; set; }
        public string ReasonNote { get; set; }
        public string RoutingNumber { get; set; }
    }

    public class CreditCard
    {
        public string CardHolderName { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string CustomerPayCCID { get; set; }
        public string CVV { get; set; }
        public string ExpirationMonth { get; set; }
        public string ExpirationYear { get; set; }
        public bool IsDebitCard { get; set; }
        public string ZipCode { get; set; }
    }
}
