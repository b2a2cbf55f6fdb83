/*
 * Declares fetching the active coverages of a policy by its numeric id, wrapped in a single-value
 * response.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages
{
    public interface ICoveragesService
    {
        Task<ValueResponse<CoveragesModel>> GetActiveCoveragesAsync(int policyId);
    }
}
