/*
 * Request to evaluate a set of rules against a CoreContainer for one page and transaction type.
 */
using System.Collections.Generic;

using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleEvaluationApiListRequest
    {
        public CoreContainer Container { get; set; }
        /// <summary>
        /// Null until set. The enum properties below hold the value 0 when unset.
        /// </summary>
        public IEnumerable<string> RuleNumbers { get; set; }
        public string PaymentMethod { get; set; }
        public EvaluationTransactionType EvaluationTransactionType { get; set; }
        public PageName CurrentPage { get; set; }
        public SpecialTransactionType SpecialTransactionType { get; set; }
        public bool IsByPassSave { get; set; }
        public string NexusRuleGroupLevel { get; set; }
    }
}
