/*
 * Vehicle page rule request that carries only a CoreContainer, as an IApplicationRuleApiRequest.
 */
namespace SyleVel.Standard.Models.Api.Rules.ApplicationRules
{
    public class VehiclePageRequest : IApplicationRuleApiRequest
    {
        public CoreContainer Container { get; set; }
    }
}
