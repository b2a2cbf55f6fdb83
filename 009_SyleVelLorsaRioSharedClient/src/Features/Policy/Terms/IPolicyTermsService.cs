/*
 * Declares listing the terms of a policy, looked up by policy number, as a list response.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms
{
    public interface IPolicyTermsService
    {
        Task<ListResponse<PolicyTermModel>> GetPolicyTermsAsync(string policyNumber);
    }
}
