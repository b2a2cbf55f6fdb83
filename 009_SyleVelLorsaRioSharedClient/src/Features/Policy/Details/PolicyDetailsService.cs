/*
 * Retrieves policy details from the policy API and turns them into an IPolicy, choosing the
 * concrete model from the product and site name. The lookup by id, the lookup by number and term,
 * and the shallow lookup by number share one path. Each calls through the wrapper and returns a
 * generic failure if IsValidResponse rejects the response. Otherwise it copies Successful and
 * Messages and, only on success, builds the model with BuildPolicyModelAsync. A full build of a
 * policy that is neither Life nor HO can make a second API call,
 * IsSelfPropelledVehiclePolicyAsync, to decide ID-card access.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Models.BusinessEntity;

#nullable enable

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Details
{
    public class PolicyDetailsService : BaseService, IPolicyDetailsService
    {
        protected readonly IPolicyApi _policyApi;
        protected readonly IApiCallWrapper _wrap;

        public PolicyDetailsService(IPolicyApi policyApi, IApiCallWrapper callWrapper)
        {
            _policyApi = policyApi;
            _wrap = callWrapper;
        }

        /// <summary>
        /// The branch order matters: the Life test runs first, so a Life product whose SiteName is
        /// "HO" is still built as an AssociatedPolicyModel. The Contains test ignores case, so
        /// "Term Life" and "LIFE" both match.
        /// </summary>
        protected async Task<IPolicy> BuildPolicyModelAsync(SyleVel.LorsaRio.Models.BusinessEntity.Policy.PolicyResponse policyResponse, bool shallow = false)
        {
            IPolicy policy;

            if (policyResponse.PolicyInfo.CoreDetails.Product.Contains("Life", System.StringComparison.OrdinalIgnoreCase))
            {
                if (shallow)
                {
                    policy = AssociatedPolicyModel.FromShallowBusinessEntity(policyResponse);
                }
                else
                {
                    // The first associated policy whose SubProduct equals "ILife" exactly,
                    // case-sensitive, is paired with PolicyInfo. AssociatedPolicies must be
                    // non-null and must contain such an entry, or Where or First throws.
                    policy = AssociatedPolicyModel.FromBusinessEntity((policyResponse.AssociatedPolicies!.Where(ap => ap.Product?.CoreDetail?.SubProduct == "ILife").First(), policyResponse.PolicyInfo));
                }
            }
            else if (policyResponse.PolicyInfo.CoreDetails.SiteName == "HO")
            {
                if (shallow)
                {
                    // Shallow HO builds use the same generic PolicyModel mapping as the default
                    // branch. Only full builds use HouseholdPolicyModel.
                    policy = PolicyModel.FromShallowBusinessEntity(policyResponse);
                }
                else
                {
                    policy = HouseholdPolicyModel.FromBusinessEntity(policyResponse);    
                }                
            }
            else
            {
                if (shallow)
                {
                    policy = PolicyModel.FromShallowBusinessEntity(policyResponse);
                }
                else
                {
                    policy = PolicyModel.FromBusinessEntity(policyResponse);
                    
                    // ID cards start as viewable exactly when AreIdCardsAvailable says so.
                    policy.Flags.CanViewIdCards = policy.Flags.AreIdCardsAvailable;

                    // Null or false both lead to the extra check. For example, if cards are
                    // unavailable and the API reports a self-propelled vehicle policy,
                    // CanViewIdCards becomes false; if it reports otherwise, it becomes true.
                    if (!policy.Flags.CanViewIdCards.GetValueOrDefault())
                    {
                        // A null EndorsementNumber is sent as 0.
                        ValueResponse<bool> isSelfPropelledVehiclePolicy = await IsSelfPropelledVehiclePolicyAsync(policy.PolicyId, policy.EndorsementNumber.GetValueOrDefault());

                        policy.Flags.CanViewIdCards = !isSelfPropelledVehiclePolicy.Value;
                    }
                }
            }

            // Shallow models never receive AccountHolderId.
            if (!shallow)
            {
                policy.AccountHolderId = policyResponse.AccountHolderId;
            }

            return policy;
        }

        public async Task<ValueResponse<IPolicy>> GetPolicyDetailsAsync(int policyId)
        {
            var response = await _wrap.ExAsync(async () => await _policyApi.GetPolicyDetailsAsync(policyId), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<IPolicy>>();

            var policyResponse = new ValueResponse<IPolicy>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
            };

            // On an unsuccessful result, Value stays unset and no model is built.
            if (policyResponse.Successful)
                policyResponse.Value = await BuildPolicyModelAsync(response.Content);

            return policyResponse;
        }

        /// <summary>
        /// Follows the same flow as the lookup by id, but identifies the policy by number and term.
        /// </summary>
        public async Task<ValueResponse<IPolicy>> GetPolicyDetailsAsync(string policyNumber, int policyTerm)
        {
            var response = await _wrap.ExAsync(async () => await _policyApi.GetPolicyDetailsAsync(policyNumber, policyTerm), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<IPolicy>>();

            var policyResponse = new ValueResponse<IPolicy>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
            };

            if (policyResponse.Successful)
                policyResponse.Value = await BuildPolicyModelAsync(response.Content);

            return policyResponse;
        }

        public async Task<ValueResponse<IPolicy>> GetShallowPolicyDetailsAsync(string policyNumber)
        {
            var response = await _wrap.ExAsync(async () => await _policyApi.GetShallowPolicyDetailsAsync(policyNumber), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<IPolicy>>();

            var policyResponse = new ValueResponse<IPolicy>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
            };

            // Passing true makes BuildPolicyModelAsync use the shallow mappings and skip the
            // ID-card check and AccountHolderId.
            if (policyResponse.Successful)
                policyResponse.Value = await BuildPolicyModelAsync(response.Content, true);

            return policyResponse;
        }

        public async Task<ValueResponse<bool>> HasAMEPolicyAsync(int policyId)
        {
            var response = await _wrap.ExAsync(async () => await _policyApi.HasAMEPolicyAsync(policyId), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            // Once the response passes validation, Successful is always true and Messages is
            // empty. Value is the API's bool content itself.
            return new ValueResponse<bool>()
            {
                Successful = true,
                Messages = new List<string>(),
                Value = response.Content
            };
        }

        public async Task<ValueResponse<bool>> IsSelfPropelledVehiclePolicyAsync(int policyId, int endorsementNumber)
        {
            // The API takes endorsementNumber first and policyId second, the reverse of this
            // method's parameter order.
            var response = await _wrap.ExAsync(async () => await _policyApi.GetIsSelfPropelledVehiclePolicy(endorsementNumber, policyId), true);
            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            return new ValueResponse<bool>()
            {
                Successful = true,
                Messages = new List<string>(),
                Value = response.Content
            };
        }
    }
}
