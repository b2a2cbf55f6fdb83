/*
 * Tells the user the drop-off point is out of range and offers three exits: calling the roadside
 * phone number from AppSettings, going back one page, or returning to the dashboard. Init builds
 * the policy heading shown to the user.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Windows.Input;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

public class RoadSideDropPNonHappyPathViewModel : PolicyBaseViewModel
{ 
    public readonly  IEssentialsWrapper     _essentialsService;
    private ICommand _callCommand;
  
    /// <summary>
    /// Each command is created on first read and reused afterwards.
    /// </summary>
    public ICommand OnCallCommand => _callCommand ??= new Command(ExecuteCallCommand);
    public  ICommand OnOkCommand => _okCommand ??= new Command(ExecuteOkCommand);
    private ICommand _okCommand;
    private ICommand _cancelCommand;
    public  ICommand OnCancelCommand => _cancelCommand ??= new Command(ExecuteCancelCommand);

    [Reactive]
    public string PolicyTitle { get; set; }
   
    public RoadSideDropPNonHappyPathViewModel(ILoggingService l, IEssentialsWrapper essentials,   IPopUpHelper     p,
        INavigationService   n, IMessagingCenterWrapper    m,         IConnectivityChecks c,
        IDCardService idc) : base(l, essentials, p, n, m, c, idc)
    {
        _essentialsService = Service<IEssentialsWrapper>();
    }


    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // Starts with the main policy number; Policy must be set by base.Init, since it is read
        // here without a null check.
        string policyNumber = Policy.PolicyNumber;
        PolicyTitle = "Your Policy #" + policyNumber;
        if (Policy.AsPolicy()?.AncillaryProducts?.Count > 0)
        {
            // The first ancillary product named "road", ignoring case, replaces both the number
            // and the heading wording; without one, the main policy heading stays.
            var roadProduct = Policy.AsPolicy()
                                    .AncillaryProducts
                                    .FirstOrDefault(c => c.Product.ToLower()
                                                          .Equals("road", StringComparison.OrdinalIgnoreCase));
            if (roadProduct is not null)
            {
                policyNumber = roadProduct.PolicyNumber;
                PolicyTitle = "Your Roadside Policy #" + policyNumber;
            }
        }
    }
    private void ExecuteCallCommand()
    {
        _essentials.PlacePhoneCall(AppSettings.RoadsidePhone);
    }
    private async void ExecuteOkCommand()
    {
        await _navigationService.PopViewModel();
    }
    private void ExecuteCancelCommand()
    {
        // Cancel leaves the roadside flow entirely, while OK steps back only one page.
        _navigationService.NavigateToDashboard();

    }
}
