namespace SyleVel.Standard.Models.Api.Rules.ApplicationRules
{
    /// <summary>
    /// Marks the per-page requests sent to the application rules service.
    /// </summary>
    public interface IApplicationRuleApiRequest
    {
    }
}
