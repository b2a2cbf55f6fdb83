/*
 * Lists the security menu entries and manages the biometric sign-in switch. Init runs the base
 * setup and then builds the menu from a feature flag; building the menu also ends the Loading
 * state. Turning the switch on after loading asks the user to confirm with biometrics. Every
 * change to the switch is saved to local state under "BiometricEnrollment". A failed or
 * unavailable check turns the switch off again, which saves false.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Security;

using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Converters;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using Plugin.Fingerprint.Abstractions;
using Plugin.Fingerprint;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

/// <summary>
/// Represents the ViewModel for the security page.
/// </summary>
public class SecurityViewModel : PolicyBaseViewModel
{
    #region Private Members
    /// <summary>
    /// Item1 is the display text and Item3 picks the navigation target in NavigateToPageAsync.
    /// </summary>
    private List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>> menuItems;
    private Command onMenuItemCommand;

    #endregion
    #region Commands/Reactive Properties

    /// <summary>
    /// Gets or sets the menu items.
    /// </summary>
    [Reactive]
    public List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>> MenuItems
    {
        get => menuItems; set
        {
            // The guard compares references, so a new list must be assigned for bindings to
            // refresh; adding to the current list raises no notification.
            if (ReferenceEquals(menuItems, value))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref menuItems, value);
            this.RaisePropertyChanged(nameof(MenuItems));
        }
    }

    /// <summary>
    /// Gets the on page tapped command.
    /// </summary>
    [Reactive]
    public Command OnMenuItemCommand
    {
        get => onMenuItemCommand; set
        {
            if (ReferenceEquals(onMenuItemCommand, value))
            {
                return;
            }

            this.RaiseAndSetIfChanged(ref onMenuItemCommand, value);
            this.RaisePropertyChanged(nameof(OnMenuItemCommand));
        }
    }
    #endregion
    #region Main Methods
    #region Biometric logic

    private bool _isBiometricsToggled = false;

    private readonly StateManagerContainer _state;
    private readonly IBiometricService _biometricService;
    private readonly ILoginService _loginService;
    private readonly IPopUpHelper _popUpHelper;

    /// <summary>
    /// Gets or sets a value indicating whether biometrics is selected.
    /// </summary>
    public bool IsBiometricsToggled
    {
        get => _isBiometricsToggled;
        set
        {
            if (_isBiometricsToggled == value)
            {
                return;
            }

            _isBiometricsToggled = value;
            this.RaisePropertyChanged(nameof(IsBiometricsToggled));
            // The value is saved on every change, both on and off. The write is not awaited, so
            // the setter returns before it completes.
            _state.Local.SetAsync("BiometricEnrollment", value);

            // While the page reports Loading, the value is only stored and no prompt is shown.
            if (_isBiometricsToggled && PageState != LayoutState.Loading)
            {
                // Not awaited. DisplayBiometricsAsync may set this property back to false, which
                // re-enters the setter, saves false and skips the prompt.
                DisplayBiometricsAsync();
            }
        }
    }
    #endregion Biometric logic
    #region Constructor
    public SecurityViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        // The command's argument is the tapped menu tuple.
        OnMenuItemCommand = new Command<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>>(async x =>
        {
            await NavigateToPageAsync(x);
        });
        _state = this.Service<StateManagerContainer>();
        _biometricService = this.Service<IBiometricService>();
        _loginService = this.Service<ILoginService>();
        _popUpHelper = this.Service<IPopUpHelper>();
    }
    #endregion Constructor
    #region LifeCycle
    /// <inheritdoc/>
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // Runs after the base Init. It also moves PageState out of Loading, so from then on the
        // switch can prompt.
        await SetMenuOptionsAsync();
    }
    #endregion LifeCycle

    #endregion

    private async Task NavigateToPageAsync(Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes> menuPage)
    {
        // Only ChangePassword navigates; any other page type does nothing.
        switch (menuPage.Item3)
        {
            case HamburgerMenuViewModel.MenuPageTypes.ChangePassword:
                await _navigationService.PushViewModel<ChangePasswordViewModel>(true, false);
                break;
        }
    }

    private async Task SetMenuOptionsAsync()
    {
        var items = new List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>>();

        // When the flag is off, the list stays empty and the page shows no entries.
        if (await _featureManager.IsEnabledAsync("DisplayChangePasswordOnMenu"))
        {
            items.Add(new Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>("Change Password", string.Empty, HamburgerMenuViewModel.MenuPageTypes.ChangePassword));
        }

        MenuItems = items;
        // Set after MenuItems so the page leaves its loading state with the menu already filled.
        PageState = LayoutState.None;
    }

    private async Task DisplayBiometricsAsync()
    {
        // If biometrics are unavailable, the switch is turned off (saving false), a popup is
        // shown and the method returns.
        if (!await Plugin.Fingerprint.CrossFingerprint.Current.IsAvailableAsync())
        {
            IsBiometricsToggled = false;
            await _popUpHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.BiometricAuthenticationFailedTitle,
                Description = AppResources.BiometricNoFingerprintRegistered,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = HidePopup,
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = true
            });
            return;
        }

        // Reaching this point means the device has a biometric method available.
        var result = await _biometricService.ConfirmBiometricsAsync();
        if (result.Status == FingerprintAuthenticationResultStatus.Succeeded)
        {
            // On success, true is written again, matching what the setter already saved.
            await _state.Local.SetAsync("BiometricEnrollment", true);
        }
        else
        {
            // Any other status, such as a cancel or failure, reverts the switch; the setter then
            // saves false.
            IsBiometricsToggled = false;
        }
    }
}
