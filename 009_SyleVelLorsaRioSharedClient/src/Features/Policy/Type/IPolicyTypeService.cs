/*
 * Declares two lookups by policy number that both return a PolicyTypeResponse: one for the policy
 * type and one for product details.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Type
{
    public interface IPolicyTypeService
    {
        Task<ValueResponse<PolicyTypeResponse>> GetPolicyTypeAsync(string policyNumber);
        
        Task<ValueResponse<PolicyTypeResponse>> GetPolicyProductDetailsAsync(string policyNumber);
    }
}
