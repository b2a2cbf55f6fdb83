using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    /// <summary>
    /// With the UseSpecificPlanCodes flag on, only policies whose plan code is in the brand's
    /// PlanCodes pass; the plan code is looked up by policy number when no policy is given.
    /// </summary>
    public class PlanCodeRestrictionService : IPlanCodeRestrictionService
    {
        private readonly IFeatureChecker _featureChecker;
        private readonly IPolicyTypeService _policyTypeService;

        public PlanCodeRestrictionService(IFeatureChecker featureChecker, IPolicyTypeService policyTypeService)
        {
            _featureChecker = featureChecker;
            _policyTypeService = policyTypeService;
        }

        public async Task<bool> CheckPlanCodes(string policyNumber, IPolicy policy = null)
        {
            if (!await _featureChecker.IsEnabledAsync("UseSpecificPlanCodes"))
                return true;

            var planCode = policy?.PlanCode ?? (await _policyTypeService.GetPolicyTypeAsync(policyNumber)).Value?.PlanCode;
            return App.Settings.PlanCodes.Contains(planCode);
        }
    }
}
