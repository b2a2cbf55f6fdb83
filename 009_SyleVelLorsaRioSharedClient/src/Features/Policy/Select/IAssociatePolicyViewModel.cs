using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Select
{
    /// <summary>
    /// Links an existing policy to a user account, reusing the registration request model.
    /// </summary>
    public interface IAssociatePolicyViewModel : IBaseViewModel
    {
        RegisterRequestModel RequestModel { get; set; }

        /// <summary>
        /// Calls the service to associate the policy to the user.
        /// </summary>
        /// <returns>True of association was successful; otherwise false.</returns>
        Task<bool> AssociatePolicyAsync();

        /// <summary>
        /// Called before AssociatePolicyAsync to set up the request model.
        /// </summary>
        void Initialize();
    }
}
