/*
 * Declares policy detail lookups returning IPolicy: by numeric id, by number plus term, or in a
 * shallow form by number alone. It also declares two yes-or-no checks keyed on the policy id.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Details
{
    public interface IPolicyDetailsService
    {
        Task<ValueResponse<IPolicy>> GetPolicyDetailsAsync(int policyId);

        Task<ValueResponse<IPolicy>> GetPolicyDetailsAsync(string policyNumber, int policyTerm);

        Task<ValueResponse<IPolicy>> GetShallowPolicyDetailsAsync(string policyNumber);

        Task<ValueResponse<bool>> HasAMEPolicyAsync(int policyId);

        /// <summary>
        /// Unlike the other check, this one also takes an endorsement number alongside the policy
        /// id.
        /// </summary>
        Task<ValueResponse<bool>> IsSelfPropelledVehiclePolicyAsync(int policyId, int endorsementNumber);
    }
}
