/*
 * Shows a roadside help screen with the policy number in its title and two actions: calling the
 * roadside phone number from AppSettings, or returning to the dashboard. Init first titles the
 * screen with the main policy number. It then switches to the number of an ancillary product named
 * "road" when one exists.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

public class RoadSideNonHappyPathViewModel : PolicyBaseViewModel
{
    public readonly IEssentialsWrapper _essentialsService;
    private ICommand _callCommand;
    private ICommand _okCommand;
    [Reactive] public string PolicyTitle { get; set; }

    /// <summary>
    /// Each command is created on first access, and the same instance is returned after that.
    /// </summary>
    public ICommand OnCallCommand => _callCommand ??= new Command(ExecuteCallCommand);
    public ICommand OnOkCommand => _okCommand ??= new Command(ExecuteOkCommand);

    public RoadSideNonHappyPathViewModel(
        ILoggingService l,
        IEssentialsWrapper essentials,
        IPopUpHelper p,
        INavigationService n,
        IMessagingCenterWrapper m,
        IConnectivityChecks c,
        IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        _essentialsService = Service<IEssentialsWrapper>();
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        var policyNumber = Policy.PolicyNumber;
        PolicyTitle = $"Your Policy #{policyNumber}";

        // A missing policy or product list makes the comparison false, so the main title stays.
        if (Policy.AsPolicy()?.AncillaryProducts?.Count > 0)
        {
            // If ancillary products exist but none matches "road", the main policy title is kept.
            var roadProduct = Policy.AsPolicy().AncillaryProducts.FirstOrDefault(c => c.Product.ToLower().Equals("road", StringComparison.OrdinalIgnoreCase));
            if (roadProduct != null)
            {
                policyNumber = roadProduct.PolicyNumber;
                PolicyTitle = $"Your Roadside Policy #{policyNumber}";
            }
        }
    }
    private void ExecuteCallCommand()
    {
        _essentials.PlacePhoneCall(AppSettings.RoadsidePhone);
    }
    private void ExecuteOkCommand()
    {
        _navigationService.NavigateToDashboard();
    }
}
