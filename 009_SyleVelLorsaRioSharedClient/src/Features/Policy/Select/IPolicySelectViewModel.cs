/*
 * Gives a policy picker screen an observable list of policies, an async setup call, and a
 * selection by policy number that reports success as a bool.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Select
{
    public interface IPolicySelectViewModel : IBaseViewModel
    {
        ObservableCollection<IPolicy> Policies { get; set; }

        Task InitializeAsync();

        Task<bool> SelectPolicyAsync(string policyNumber);
    }
}
