/*
 * Drives an e-signature hand-off. Init reads a URL from the navigation data, sends the app to the
 * dashboard and opens the signing page through the essentials wrapper. When a "WebViewClosed"
 * message arrives, the signing status for the current policy is fetched again. That status decides
 * whether to go back to the dashboard, show an error popup or pop this view model. PageState
 * starts at Loading, and Init leaves it at None unless an exception sets Error.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.ESign;
public class ESignWebViewModel : PolicyBaseViewModel
{
    private readonly IMessagingCenterWrapper _messagingCenter;
    private readonly IPopUpHelper _popUpHelper;
    private readonly StateManagerContainer _state;

    [Reactive]
    public string URL { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ESignWebViewModel" /> class.
    /// </summary>
    /// <param name="l">Logger</param>
    /// <param name="essentials">Essentials Wrapper</param>
    /// <param name="p">Popup Helper</param>
    /// <param name="n">Navigation</param>
    public ESignWebViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        // Loading lasts until Init finishes, when the finally block there replaces it with None
        // unless Init failed.
        PageState = LayoutState.Loading;
        _messagingCenter = Service<IMessagingCenterWrapper>();
        _popUpHelper = Service<IPopUpHelper>();
        _state = Service<StateManagerContainer>();
        // Every "WebViewClosed" string message triggers a status check; the message's argument is
        // ignored.
        _messagingCenter.Subscribe<string>(this, "WebViewClosed", async (arg1) =>
        {
            await CheckEsigStatus();
        });
    }

    public override async Task Init(NavModel initData)
    {
        try
        {
            await base.Init(initData);
            // If Data is not a string, the cast throws InvalidCastException, which the catch turns
            // into the Error state.
            URL = (string)initData.Data;
            if (!string.IsNullOrWhiteSpace(URL))
            {
                PageState = LayoutState.None;
                _navigationService.NavigateToDashboard();
                var result = await _essentials.OpenEsign(URL);
                // A null result from OpenEsign is treated as a failed launch and shows the error
                // popup, whose OK also leads to the dashboard.
                if (result is null)
                {
                    await ShowErrorPopup();
                }
            }
        }
        catch (Exception)
        {
            PageState = LayoutState.Error;
        }
        finally
        {
            // This runs after the catch and keeps the Error state set there.
            if (PageState != LayoutState.Error)
            {
                PageState = LayoutState.None;
            }
        }
    }

    private async Task CheckEsigStatus()
    {
        ValueResponse<ESignatureStatusModel> esignStatus = await GetESignStatusAsync(Policy.PolicyId);
        // Only a successful response with a value marked Required keeps the user in the signing
        // flow. A failed call, a null value or Required false all go to the else branch, which
        // pops this view model.
        if (esignStatus.Successful && esignStatus.Value != null && esignStatus.Value.Required)
        {
            // Signing is still required but no URL came back, so there is nothing to reopen.
            if (string.IsNullOrWhiteSpace(esignStatus.Value.Url))
            {
                await ShowErrorPopup();
            }
            else
            {
                _navigationService.NavigateToDashboard();
            }
        }
        else
        {
            await _navigationService.PopViewModel();
            Console.WriteLine("Web View Closed");
        }
    }

    private async Task ShowErrorPopup()
    {
        // Background taps are disabled on this one-button popup, so OK is the only way out; it
        // navigates to the dashboard before hiding the popup.
        await _popUpHelper.ShowPopup(new PopUpConfigModel()
        {
            Title = AppResources.UnableToProcessSigningRequest,
            Description = "Click 'OK' to navigate to the dashboard.",
            DescriptionTextType = TextType.Text,
            ButtonMode = Constants.PopUpButtonMode.OneButton,
            AcceptAction = () =>
            {
                _navigationService.NavigateToDashboard();
                HidePopup();
            },
            AcceptButtonTitle = "OK",
            AllowBackgroundTapToClose = false
        });
    }

}
