/*
 * Gives the coverages feature a parameterless call. It asks the service orchestrator for the
 * default policy, then requests that policy's active coverages by its PolicyId.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages
{
    public class CoveragesViewModel : ICoveragesViewModel
    {
        private readonly ICoveragesService _coveragesService;
        private readonly IServiceOrchestrator _serviceOrchestrator;

        public CoveragesViewModel(ICoveragesService coveragesService, IServiceOrchestrator serviceOrchestrator)
        {
            _coveragesService = coveragesService;
            _serviceOrchestrator = serviceOrchestrator;
        }

        public async Task<ValueResponse<CoveragesModel>> GetActiveCoveragesAsync()
        {
            var policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
            // The orchestrator call must complete first, because its PolicyId is the only input to
            // the coverage request.
            return await _coveragesService.GetActiveCoveragesAsync(policy.PolicyId);
        }
    }
}
