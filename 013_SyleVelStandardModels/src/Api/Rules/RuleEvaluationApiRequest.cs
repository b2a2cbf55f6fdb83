/*
 * Request to evaluate rules for one page: the CoreContainer, payment method, origin and current
 * pages, transaction types, employee, and flags for renewal pre-rate, evaluation, override link
 * and bypassing save.
 */
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleEvaluationApiRequest
    {
        public CoreContainer Container { get; set; }

        public string PaymentMethod { get; set; }

        /// <summary>
        /// OriginPage and CurrentPage are both PageName values, and each holds 0 when unset.
        /// </summary>
        public PageName OriginPage { get; set; }

        public bool IsRenewalPreRate { get; set; }

        public EvaluationTransactionType EvaluationTransactionType { get; set; }

        public string ImportNumber { get; set; }

        public bool IsPerformEvaluation { get; set; }

        public PageName CurrentPage { get; set; }

        public bool IsShowOverrideLink { get; set; }

        public string LoginType { get; set; }

        public SpecialTransactionType SpecialTransactionType { get; set; }

        public bool IsByPassSave { get; set; }

        public int EmployeeNumber { get; set; }
    }
}
