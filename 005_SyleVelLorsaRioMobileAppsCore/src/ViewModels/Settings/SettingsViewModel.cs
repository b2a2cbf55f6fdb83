/*
 * Drives the settings page: a dark-mode switch and a menu of links. The menu is built from a
 * feature flag when the view model is created. Tapping an entry either pushes the security page or
 * opens an external page. Changing dark mode restyles the app on the main thread and tells the tab
 * bar to update.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;

using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Security;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// Represents the ViewModel for the Settings page.
/// </summary>
public class SettingsViewModel : PolicyBaseViewModel
{
    #region Private Members
    /// <summary>
    /// Takes the app's dark-mode state once, when the object is created.
    /// </summary>
    private bool darkModeApplied = App.IsDarkModeEnabled;
    private List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>> menuItems;
    private Microsoft.Maui.Controls.Command onMenuItemCommand;

    #endregion

    #region Dependency Injection

    /// <summary>
    /// Initializes a new instance of the SettingsViewModel class.
    /// </summary>
    public SettingsViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        // SetMenuOptions is async void, so the constructor does not wait for it. MenuItems is
        // filled once the flag check completes, possibly after construction returns.
        SetMenuOptions();

        OnMenuItemCommand = new Command<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>>(async x =>
        {
            await NavigateToPageAsync(x);
        });
    }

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

    /// <summary>
    /// Gets or sets a value indicating whether dark mode has been applied.
    /// </summary>
    public bool DarkModeApplied
    {
        get => darkModeApplied;
        set
        {
            if (darkModeApplied == value)
            {
                return;
            }

            darkModeApplied = value;
            this.RaisePropertyChanged(nameof(DarkModeApplied));
            // Not awaited, so the setter returns before the theme is applied. The message lets the
            // tab bar restyle to match the new theme.
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                ((App)Application.Current).SetDarkMode(darkModeApplied);
                WeakReferenceMessenger.Default.Send(new UpdateTabBarMessage("TabStripStyleChange"));

            });
        }
    }
    #endregion

    private async Task NavigateToPageAsync(Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes> menuPage)
    {
        switch (menuPage.Item3)
        {
            case HamburgerMenuViewModel.MenuPageTypes.TermsConditions:
                await Launcher.OpenAsync("https://www.insurer.example/terms-and-conditions");
                break;
            case HamburgerMenuViewModel.MenuPageTypes.Security:
                await _navigationService.PushViewModel<SecurityViewModel>(true, false);
                break;
            // Any page type other than TermsConditions or Security opens this notice page.
            default:
                await Launcher.OpenAsync("https://privacy.example/ca-notice-at-collection");
                break;
        }
    }

    private async void SetMenuOptions()
    {
        var items = new List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>>();

        bool displayChangePasswordOption = false;
        if (!displayChangePasswordOption)
        {
            // The Security entry depends only on this flag.
            displayChangePasswordOption = await _featureManager.IsEnabledAsync("DisplayChangePasswordOnMenu");
        }

        if (displayChangePasswordOption)
        {
            // Uses the same flag name that gates Change Password on the security page, so both
            // entries appear or neither does.
            items.Add(new Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>(AppResources.SettingsSecurity, "\uF023", HamburgerMenuViewModel.MenuPageTypes.Security));
        }

        // A new list instance each time, so the reference guard lets the change notification
        // through.
        MenuItems = items;

    }
}
