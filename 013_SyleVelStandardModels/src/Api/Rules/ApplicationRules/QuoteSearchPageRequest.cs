/*
 * Quote search page rule request that carries only a CoreContainer, as an
 * IApplicationRuleApiRequest.
 */
namespace SyleVel.Standard.Models.Api.Rules.ApplicationRules
{
    public class QuoteSearchPageRequest : IApplicationRuleApiRequest
    {
        public CoreContainer Container { get; set; }
    }
}
