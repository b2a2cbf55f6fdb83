/*
 * Declares fetching billing details for a policy, identified by its numeric id together with a
 * product string, as a single-value response.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails
{
    public interface IBillingDetailsService
    {
        Task<ValueResponse<BillingDetailsModel>> GetBillingDetailsAsync(int policyId, string product);
    }
}
