/*
 * Quote start page rule request built from product, state, customer group and zip, with no
 * CoreContainer.
 */
namespace SyleVel.Standard.Models.Api.Rules.ApplicationRules
{
    public class QuoteStartPageRequest : IApplicationRuleApiRequest
    {
        public string Product { get; set; }

        public string State { get; set; }

        public string CustomerGroup { get; set; }

        public string ZipCode { get; set; }
    }
}
