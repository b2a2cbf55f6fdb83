/*
 * Bank account details for a payment.
 */
namespace SyleVel.Standard.Models.Api.Payment
{
    public class BankAccount
    {
        public string AccountHolderName { get; set; }

        /// <summary>
        /// Account and routing numbers are strings, so their leading zeros are kept.
        /// </summary>
        public string AccountNumber { get; set; }

        public string RoutingNumber { get; set; }

        public string FinancialInstituionName { get; set; }

        public bool IsSavingsAccount { get; set; }
    }
}
