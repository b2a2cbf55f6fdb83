/*
 * Names the keys used with the state managers: fixed strings for single values, and methods that
 * build keys for values held per policy term or per policy number. Each builder joins its parts
 * with no separator, and a null string part adds nothing.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Shared.Client.Core.StateManagement
{
    public static class StateKey
    {
        public const string User = "User";
        public const string RememberMe = "RememberMe";
        public const string IsAsInsured = "IsAsInsured";
        public const string ClientCredentials = "ClientCredentials";
        public const string UserToken = "UserToken";
        public const string ClientProduct = "ClientProduct";
        /// <summary>
        /// The interpolated string has no holes, so the value is just EndorsementState; the same
        /// holds for PaymentState.
        /// </summary>
        public const string EndorsementState = $"EndorsementState";        
        public const string HasPendingCommitCall = "HasPendingCommitCall";
        public const string HasUnresolvedCommitChanges = "HasUnresolvedCommitChanges";
        public const string IsESignRequired = "IsESignRequired";
        public const string ESigNotification = "ESigNotification";
        public const string IdCardDownloadStatus = "IdCardDownloadStatus";
        public const string IDCardJobID = "IDCardJobID";
        public const string CompanyContactNumber = "CompanyContactNumber";
        public const string PaperlessEmailAddressUpdatedValue = "PaperlessEmailAddressUpdatedValue";
        public const string PaymentState = $"PaymentState";
        public const string PaymentErrors = "PaymentErrors";
        public const string Terms = "Terms";
        /// <summary>
        /// The stored key text is ReinstatementState, which differs from the member name.
        /// </summary>
        public const string ReinstatementDetails = "ReinstatementState";

        /// <summary>
        /// Per-term keys are built as the term name plus a suffix. For example, a term named
        /// "Current" gives "CurrentBillingDetails". The string and enum overloads give the same key
        /// only when the string equals the enum name. With no term, the current term's key.
        /// </summary>
        public static string BillingDetails(PolicyTerm term = PolicyTerm.Current)
        {
            return term.ToString() + "BillingDetails";
        }
        public static string BillingDetails(string term)
        {
            return term  + "BillingDetails";
        }

        /// <summary>
        /// Built like BillingDetails, but a term must be given; the Current term gives
        /// CurrentMortgageBillData.
        /// </summary>
        public static string MortgageBillData(PolicyTerm term)
        {
            return term.ToString() + "MortgageBillData";
        }
        public static string MortgageBillData(string term)
        {
            return term + "MortgageBillData";
        }

        /// <summary>
        /// The policy number comes before the term: policy number 123 with term Current gives
        /// Policy123Current, from either overload when the string equals the enum name.
        /// </summary>
        public static string Policy(string policyNumber, string term)
        {
            return "Policy" + policyNumber + term;
        }
        public static string Policy(string policyNumber, PolicyTerm term)
        {
            return "Policy" + policyNumber + term.ToString();
        }

        /// <summary>
        /// Takes only the policy number, so it gives one key per policy, for example
        /// PolicyObjectType123.
        /// </summary>
        public static string PolicyObjectType(string policyNumber)
        {
            return "PolicyObjectType" + policyNumber;
        }
    }
}
