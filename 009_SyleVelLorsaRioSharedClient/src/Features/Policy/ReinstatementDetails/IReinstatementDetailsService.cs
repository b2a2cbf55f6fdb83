/*
 * Declares fetching reinstatement details for a policy, looked up by policy number, as a
 * single-value response.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails
{
    public interface IReinstatementDetailsService
    {
        Task<ValueResponse<ReinstatementDetailsModel>> GetReinstatementDetailsAsync(string policyNumber);
    }
}
