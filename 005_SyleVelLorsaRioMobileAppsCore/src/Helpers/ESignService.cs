/*
 * Routes the user after looking up a policy's e-signature status. CheckEsign requests the status
 * with the app's configured e-sign URI. When signing is required and a URL is present, it pushes
 * the e-sign web view with that URL. When that URL is blank, it shows an error popup, and
 * otherwise it goes to the dashboard. The popup's OK action also leads to the dashboard, so every
 * path except the web view ends there.
 */
using Microsoft.Maui;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ESign;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

public class ESignService : IESignService
{
    private readonly IESignatureStatusService _eSignatureStatusService;
    private readonly INavigationService _navigationService;
    public readonly StateManagerContainer _stateManagerContainer;

    public ESignService(IPopUpHelper popUpHelper, IESignatureStatusService eSignatureStatusService, INavigationService navigationService, StateManagerContainer stateManagerContainer)
    {
        _popupHelper = popUpHelper;
        _eSignatureStatusService = eSignatureStatusService;
        _navigationService = navigationService;
        _stateManagerContainer = stateManagerContainer;
    }

    public readonly IPopUpHelper _popupHelper;

    public async Task CheckEsign(int policyId)
    {

        var result = await _eSignatureStatusService.GetStatusAsync(policyId, App.Settings.AppURIForEsign, "");
        // A failed call, a null value or a status that doesn't require signing all fall through to
        // the dashboard branch below.
        if (result.Successful && result.Value != null && result.Value.Required)
        {
            //show web view, to redirect to external URL
            if (string.IsNullOrWhiteSpace(result.Value.Url))
            {
                ShowErrorPopup(AppResources.UnableToProcessSigningRequest);
            }
            else
            {
                await _navigationService.PushViewModel<ESignWebViewModel>(result.Value.Url, true, false, false);
            }

        }
        //else Go to the Dashboard//
        else
        {
            _navigationService.NavigateToDashboard();
        }

    }

    void ShowErrorPopup(string title = "An Error occurred, while processing your submission")
    {
        // Background taps are disabled, so the popup stays up until OK runs the action that
        // navigates to the dashboard and then hides it.
        _popupHelper.ShowPopup(new PopUpConfigModel()
        {
            Title = title,
            Description = "Click 'OK' to navigate to the dashboard.",
            DescriptionTextType = TextType.Text,
            ButtonMode = Constants.PopUpButtonMode.OneButton,
            AcceptAction = () =>
            {
                _navigationService.NavigateToDashboard();
                _popupHelper.HidePopup();
            },
            AcceptButtonTitle = "OK",
            AllowBackgroundTapToClose = false
        });
    }
}
