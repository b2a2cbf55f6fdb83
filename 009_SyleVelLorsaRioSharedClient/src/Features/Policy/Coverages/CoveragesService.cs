/*
 * Loads the active coverages of one policy through the call wrapper and returns them as a
 * CoveragesModel split into policy-level, ancillary and vehicle-level lists. Each list is mapped
 * item by item with the CoverageModel.FromBusinessEntity overload that matches its source element
 * type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Coverages;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages
{
    public class CoveragesService : BaseService, ICoveragesService
    {
        private readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;

        public CoveragesService(IPolicyApi policyApi, IApiCallWrapper callWrapper)
        {
            _policyApi = policyApi;
            _wrap = callWrapper;
        }

        public async Task<ValueResponse<CoveragesModel>> GetActiveCoveragesAsync(int policyId)
        {
            // response.Content is read only after IsValidResponse accepts the response; otherwise
            // a generic failure is returned.
            var response = await _wrap.ExAsync(async () => await _policyApi.GetAllActiveCoveragesAsync(policyId), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<CoveragesModel>>();

            // Successful and Messages come from the API content. The three lists are mapped even
            // when Successful is false.
            var policyResonse = new ValueResponse<CoveragesModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = new CoveragesModel()
                {
                    Policy = response.Content.PolicyLevelCoverages?.Select(c => CoverageModel.FromBusinessEntity(c)).ToList(),
                    Ancillary = response.Content.AncillaryCoverages?.Select(c => CoverageModel.FromBusinessEntity(c)).ToList(),
                    Vehicle = response.Content.VehicleLevelCoverages?.Select(c => CoverageModel.FromBusinessEntity(c)).ToList()
                }
            };

            return policyResonse;
        }
    }
}
