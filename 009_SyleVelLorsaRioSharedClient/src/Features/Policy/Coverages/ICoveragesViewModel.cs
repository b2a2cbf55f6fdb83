using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages
{
    /// <summary>
    /// Gives the coverages of the policy the view model already holds, so no id is passed.
    /// </summary>
    public interface ICoveragesViewModel
    {
        /// <summary>
        /// Gets the active coverages for the <see cref="IPolicy"/>.
        /// </summary>
        Task<ValueResponse<CoveragesModel>> GetActiveCoveragesAsync();
    }
}
