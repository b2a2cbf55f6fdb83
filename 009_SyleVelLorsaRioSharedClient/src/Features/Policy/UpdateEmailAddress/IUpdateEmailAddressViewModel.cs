/*
 * Gives an email update screen an editable request model and an update call that reports success
 * as a bool.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress
{
    public interface IUpdateEmailAddressViewModel : IBaseViewModel
    {
        UpdateEmailAddressRequestModel RequestModel { get; set; }

        Task<bool> UpdateEmailAddressAsync();
    }
}
