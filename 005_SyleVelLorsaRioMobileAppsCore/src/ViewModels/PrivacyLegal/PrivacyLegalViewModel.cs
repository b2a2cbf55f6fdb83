/*
 * Builds a fixed three-entry menu of policy documents and, when an entry's command fires, opens
 * that entry's web address through the platform launcher. SetMenuOptions runs in the constructor,
 * so MenuItems is filled as soon as the view model exists. Each entry is a tuple of display text,
 * an empty second string and a page type. The command hands the tapped tuple to
 * NavigateToPageAsync, which picks the address by the tuple's third item.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using ReactiveUI.Fody.Helpers;
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.PrivacyLegal;
public class PrivacyLegalViewModel : PolicyBaseViewModel
{

    [Reactive]
    public List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>> MenuItems { get; set; }

    [Reactive]
    public Command OnMenuItemCommand { get; set; }

    public PrivacyLegalViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
        IMessagingCenterWrapper m, IConnectivityChecks c, Services.IDCardService idc) :
        base(l, essentials, p, n, m, c,idc)
    {
        // Filled before the command is created, so a binding never sees a command with no menu
        // behind it.
        SetMenuOptions();
        OnMenuItemCommand = new Command<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>>(async x =>
        {
            await NavigateToPageAsync(x);
        });
    }

    private async Task NavigateToPageAsync(Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes> menuPage)
    {
        // Only Item3 decides the target; the text items are ignored here.
        switch (menuPage.Item3)
        {
            case HamburgerMenuViewModel.MenuPageTypes.PrivacyLegal:
                await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(AppSettings.PrivacyAndSecurityUrl);
                break;
            case HamburgerMenuViewModel.MenuPageTypes.TermsConditions:
                await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(AppSettings.TermsAndConditionsUrl);
                break;
            // Catches CaliforniaPrivacy and any other page type, so an unexpected type still opens
            // the California policy address.
            default: 
                await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(AppSettings.CaliforniaPolicyUrl);
                break;
        }

    }
    private void SetMenuOptions()
    {
        var items = new List<Tuple<string, string, HamburgerMenuViewModel.MenuPageTypes>>();

        items.Add(Tuple.Create(AppResources.MenuPrivacyLegal, string.Empty, HamburgerMenuViewModel.MenuPageTypes.PrivacyLegal));
        items.Add(Tuple.Create(AppResources.MenuTermsConditions, string.Empty, HamburgerMenuViewModel.MenuPageTypes.TermsConditions));
        items.Add(Tuple.Create(AppResources.MenuCaliforniaPrivacy, string.Empty, HamburgerMenuViewModel.MenuPageTypes.CaliforniaPrivacy));

        // The list is built first and then assigned whole, so the [Reactive] property raises one
        // change with all three entries present.
        MenuItems = items;
    }

   
}
