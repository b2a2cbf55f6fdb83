/*
 * Bank-account AutoPay request carrying the policy, user, account holder name, routing and account
 * numbers, the draft day and the account type code.
 */
namespace SyleVel.LorsaRio.ExternalServices.AutoPay.Household
{
    public class EnrollOrChangeAutoPayCheckRequest
    {
        public int PolicyID { get; set; }

        public string UserID { get; set; }

        public string AccountHolderName { get; set; }

        public string RoutingNumber { get; set; }

        public string AccountNumber { get; set; }

        public int DraftDay { get; set; }

         /// <summary>
         /// 0-checking 1-savings
         /// </summary>
        public int AccountType { get; set; }
    }
}
