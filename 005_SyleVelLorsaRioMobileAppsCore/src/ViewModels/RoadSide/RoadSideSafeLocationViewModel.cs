/*
 * Shows a title built from the current policy number and offers two actions: pushing the claims
 * view model or placing a phone call to the claims department number from AppSettings. The title
 * depends on Init, which must first await the base initialization that supplies Policy. Commands
 * are created lazily and cached.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

public class RoadSideSafeLocationViewModel : PolicyBaseViewModel
{
    private ICommand _claimsCommand;

    public readonly IEssentialsWrapper _essentialsService;
    public ICommand OnClaimsCommand => _claimsCommand ??= new Command(ExecuteClaimsCommand);
    private ICommand _callCommand;
    public ICommand OnCallCommand => _callCommand ??= new Command(ExecuteCallCommand);

    [Reactive]
    public string PolicyTitle { get; set; }
   
    public RoadSideSafeLocationViewModel(ILoggingService l, IEssentialsWrapper essentials,
        IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c,IDCardService idc)
        : base(l,essentials,p,n,m,c,idc)
    {
        // Resolved through Service<T>() rather than the constructor argument; the call command
        // below uses the inherited _essentials instead.
        _essentialsService = Service<IEssentialsWrapper>();

    }
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // Runs after base.Init so Policy is available; a policy number of 123 gives "Your Policy
        // #123".
        PolicyTitle = "Your Policy #" + Policy.PolicyNumber;
    }

    

    private async void ExecuteClaimsCommand()
    {
         
        await _navigationService.PushViewModel<ClaimsViewModel>(true, false, false);
    }

    /// <summary>
    /// Nothing is awaited here, so the command completes as soon as the call request is handed to
    /// the wrapper.
    /// </summary>
    private async void ExecuteCallCommand() { _essentials.PlacePhoneCall(AppSettings.ClaimsDepartmentPhone); }
}
