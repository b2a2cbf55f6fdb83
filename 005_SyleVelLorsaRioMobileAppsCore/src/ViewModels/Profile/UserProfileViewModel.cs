/*
 * Shows the signed-in user's contact details for the current-term policy and lets the user edit
 * them on an external self-service web page. LoadContact runs each time the view appears and
 * copies the policy's contact information into the bound string properties, while Init fills agent
 * details once. Editing runs from EditTapped to GetProfileBridgeURL, which asks the bridge service
 * for a URL using the session's "User" entry, then shows a confirmation popup and calls
 * DisplayWebPage. DisplayWebPage opens a web authenticator session and, on return, refreshes the
 * policy and reloads the contact. Most setters skip equal values, then store the value and notify.
 */
using CommunityToolkit.Maui.Converters;
using Microsoft.Extensions.Options;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Options;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Bridge;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Profile;
public class UserProfileViewModel : PolicyBaseViewModel
{
    private readonly IPopUpHelper _popUpHelper;
    private readonly IBridgeService _bridgeService;

    private StateManagerContainer _state;
    private readonly EndpointOptions _endpoints;
    Command? _editProfileTapped;
    private AgentDetailsModel? _agentDetails;
    private bool _shouldDisplay;
    private bool _shouldDisplayAgentViewControl;
    private string? _firstName;
    private string? _lastName;
    private string? _emailAddress;
    private string? _address;
    private string? _phone;
    /// <summary>
    /// Starts as App.IsBrandEncompass, so its initial value depends on the brand.
    /// </summary>
    bool _showConfDialog = App.IsBrandEncompass;
    [Reactive]
    public AgentDetailsModel? AgentDetails
    {
        get => _agentDetails;
        set
        {
            // Equal values return early. A real change is stored and announced by
            // RaiseAndSetIfChanged, and the explicit RaisePropertyChanged then announces the same
            // property a second time.
            if (Equals(_agentDetails, value))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _agentDetails, value);
            this.RaisePropertyChanged(nameof(AgentDetails));
        }
    }
    public Microsoft.Maui.Controls.Command PageRetryCommand { get; }
    public bool ShowConfDialog
    {
        get => _showConfDialog;
        set
        {
            // Unlike the other setters, this one assigns the field directly and raises a single
            // notification.
            if (_showConfDialog == value)
            {
                return;
            }

            _showConfDialog = value;
            this.RaisePropertyChanged(nameof(ShowConfDialog));
        }
    }
    [Reactive]
    public bool ShouldDisplay
    {
        get => _shouldDisplay;
        set
        {
            if (_shouldDisplay == value)
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _shouldDisplay, value);
            this.RaisePropertyChanged(nameof(ShouldDisplay));
        }
    }
    [Reactive]
    public bool ShouldDisplayAgentViewControl
    {
        get => _shouldDisplayAgentViewControl;
        set
        {
            if (_shouldDisplayAgentViewControl == value)
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _shouldDisplayAgentViewControl, value);
            this.RaisePropertyChanged(nameof(ShouldDisplayAgentViewControl));
        }
    }

    public UserProfileViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
                                IMessagingCenterWrapper m, IConnectivityChecks c, Services.IDCardService idc)
        : base(l, essentials, p, n, m, c,idc)
    {
        Title = AppResources.MenuOptionProfile;
        _popUpHelper = Service<IPopUpHelper>();
        _bridgeService = Service<IBridgeService>();

        _state = Service<StateManagerContainer>();
        // Options are read once here, so the endpoint values are fixed for this view model's
        // lifetime.
        _endpoints = Service<IOptions<EndpointOptions>>().Value;
        EditProfileTapped = new Command(async () =>
        {
            await EditTapped();
        });

        // PageState returns to None only after LoadContact has finished.
        PageRetryCommand = new Microsoft.Maui.Controls.Command(async () =>
        {
            await LoadContact();
            PageState = LayoutState.None;
        });
    }

    public Command? EditProfileTapped
    {
        get => _editProfileTapped;
        set
        {
            if (Equals(_editProfileTapped, value))
            {
                return;
            }

            _editProfileTapped = value;
            this.RaisePropertyChanged(nameof(EditProfileTapped));
        }
    }
    [Reactive]
    public string? FirstName
    {
        get => _firstName;
        set
        {
            // The comparison is ordinal, so a change in letter case alone counts as a change, and
            // null equals null.
            if (string.Equals(_firstName, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _firstName, value);
            this.RaisePropertyChanged(nameof(FirstName));
        }
    }
    [Reactive]
    public string? LastName
    {
        get => _lastName;
        set
        {
            if (string.Equals(_lastName, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _lastName, value);
            this.RaisePropertyChanged(nameof(LastName));
        }
    }
    [Reactive]
    public string? EmailAddress
    {
        get => _emailAddress;
        set
        {
            if (string.Equals(_emailAddress, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _emailAddress, value);
            this.RaisePropertyChanged(nameof(EmailAddress));
        }
    }
    [Reactive]
    public string? Address
    {
        get => _address;
        set
        {
            if (string.Equals(_address, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _address, value);
            this.RaisePropertyChanged(nameof(Address));
        }
    }
    [Reactive]
    public string? Phone
    {
        get => _phone;
        set
        {
            if (string.Equals(_phone, value, StringComparison.Ordinal))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref _phone, value);
            this.RaisePropertyChanged(nameof(Phone));
        }
    }

    /// <summary>
    /// The base handler runs first, then the contact is reloaded on every appearance, so returning
    /// to the page shows current data.
    /// </summary>
    public override async void ViewIsAppearing(object sender, EventArgs e)
    {
        base.ViewIsAppearing(sender, e);

        await LoadContact();
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        SetAgentDetails();
    }

    /// <summary>
    /// Agent details are filled only for the JALTARIX and JALTARIX360 brands; other brands return
    /// with AgentDetails unset.
    /// </summary>
    private void SetAgentDetails()
    {
        if (!App.IsBrandJALTARIX && !App.IsBrandJALTARIX360)
        {
            return;
        }

        AgentDetails = Policy?.AgentDetails;
        // This only ever sets the flag to true, for the Agency channel; nothing here resets it to
        // false.
        if (Policy.DistributionChannel == Channel.Agency)
        {
            ShouldDisplayAgentViewControl = true;
        }
    }

    private async Task LoadContact()
    {

        Service<StateManagerContainer>();

        // Policy is replaced on every load. If it comes back null, or has no contact, the
        // properties keep their earlier values.
        Policy = await PolicyHelpers.GetPolicyByTerm(PolicyTerm.Current);

        if (Policy != null)
        {
            var contact = Policy.ContactInformation;
            if (contact is not null)
            {
                FirstName = contact.FirstName;
                LastName = contact.LastName;
                EmailAddress = contact.EmailAddress;
                // For example, with "1 Main St", "Apt 2", "Springfield", "IL" and "62701", the
                // result is "1 Main St\r\nApt 2 " + NewLine + "Springfield, IL 62701". Without a
                // secondary line, it is "1 Main St\r\nSpringfield, IL 62701".
                Address = contact.HomeAddress.Address + "\r\n" + (!string.IsNullOrEmpty(contact.HomeAddress.SecondaryAddress) ? contact.HomeAddress.SecondaryAddress + " " + Environment.NewLine : string.Empty) + contact.HomeAddress.City + ", " + contact.HomeAddress.State + " " + contact.HomeAddress.ZipCode;
                // Only the first phone number is shown. When there are no numbers, null reaches
                // the formatter.
                Phone = EntryFormatHelper.FormatPhoneNumberUSA(contact.PhoneNumbers?.FirstOrDefault()?.ToBusinessEntity());
            }
        }
    }

    private async Task EditTapped()
    {
        LoggingService.LogEvent(LogEventNames.More_Edit_Profile);
        var bridge = await GetProfileBridgeURL();

        // A null or empty bridge URL shows a one-button not-found popup and stops, so no web page
        // opens.
        if (string.IsNullOrEmpty(bridge.bridge))
        {
            await _popUpHelper.ShowPopup(new PopUpConfigModel()
            {
                Title = AppResources.ContactPreferencesCssPathNotFoundTitle,
                Description = AppResources.ContactPreferencesCssPathNotFoundDescription,
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = HidePopup,
                AcceptButtonTitle = AppResources.PageContentWordOK,
                AllowBackgroundTapToClose = true,
            });
            return;
        }

        // A URL exists, so the user must confirm before leaving the app. Cancel just hides the
        // popup.
        await _popUpHelper.ShowPopup(new PopUpConfigModel()
        {
            Title = AppResources.EditProfileDialogTitle,
            Description = AppSettings.EditProfileDialogText,
            DescriptionTextType = Microsoft.Maui.TextType.Text,
            ButtonMode = Constants.PopUpButtonMode.TwoButtons,
            DeclineAction = HidePopup,
            DeclineButtonTitle = AppResources.CancelButtonText,
            AcceptButtonTitle = AppResources.PageContentWordOK,
            AcceptAction = async () =>
           {
               await DisplayWebPage(bridge);
           },
            AllowBackgroundTapToClose = true,
        });
    }

    /// <summary>
    /// Takes the bridge URL and the callback URI as one tuple, as returned by GetProfileBridgeURL.
    /// </summary>
    private async Task DisplayWebPage((string? bridge, string? callbackUri) bridge)
    {
        try
        {
            // The popup is hidden and session tracking ended before the browser flow starts.
            HidePopup();
            App.SessionMgr.EndTrackSession();
            // AuthenticateAsync waits until the browser reaches the callback URI, and its result
            // is discarded. A null or malformed URI makes the Uri constructor throw, which lands
            // in the general catch below.
            _ = await WebAuthenticator.AuthenticateAsync(new Uri(bridge.bridge), new Uri(bridge.callbackUri));
            await ReloadContactInfoPage();
        }
        catch (OperationCanceledException)
        {
            // cancel pressed
        }
        catch (Exception _excp)
        {
            LoggingService.LogException(_excp);
            // Any failure, including one from the reload, switches the page to its error layout,
            // from which PageRetryCommand can recover.
            PageState = LayoutState.Error;
        }
    }

    private async Task ReloadContactInfoPage()
    {
        PageState = LayoutState.Loading;
        // The refresh must finish before LoadContact runs, so the edits made on the web page are
        // read back.
        await _serviceOrchestrator.RefreshPolicyDataById(Policy.PolicyId);
        await LoadContact();
        PageState = LayoutState.None;
    }

    private async Task<(string? bridge, string? callbackUri)> GetProfileBridgeURL()
    {
        var endpoints = _endpoints;
        // The same callback URI goes into the request and is returned, so the authenticator waits
        // on the address the bridge redirects to.
        var callbackURI = endpoints.ContactPreferencesCssCallbackURI;

        var bridgeRequest = new SelfServiceBridgeUrlRequestModel
        {
            SourceAppName = App.Settings.BrandNameShort,
            CallbackUrl = callbackURI,
            DestinationUrl = endpoints.ContactPreferencesCssLink,
            DestinationPage = SelfServiceBridgePage.ContactPreferences
        };

        var user = await _state.Session.GetAsync<Shared.Client.Features.Account.Shared.AuthenticatedUserModel>("User");
        var bridgeResponse = await _bridgeService.GetSelfServiceBridgeUrlAsync(user, bridgeRequest);
        // A null response or value yields a null bridge, which EditTapped treats as not found.
        // Each "sso-redirectToken=" is rewritten to "sso-redirect?Token=".
        var bridge = bridgeResponse?.Value?.Replace("sso-redirectToken=", "sso-redirect?Token=");
        return (bridge, callbackURI);
    }
}
