/*
 * Tests the claims features of the logged-in app and of the shared client library. The app tests
 * reach a claims page from the dashboard or the menu and post taps onto the main loop. They then
 * read the result from the URLs the host was asked to open: the policy's claim report page or a
 * tel: link. The last test drives the library's claims view model directly through
 * LibraryUnderTest. Each app test logs out in finally, and one removes the store's claims site
 * entry and restores it.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Claims;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using SyleVel.LorsaRio.Models.Enums;
using IClaimsViewModel = SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared.IClaimsViewModel;
using SyleVel.Tests.SharedClient;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // jsmith (BelmeTo, policy 4100000001): the claims page from the dashboard, its report-online link
    // through the claims portal stand-in, what to have ready, the claims line and the accident checklist.
    [Collection("App")]
    public class ClaimsTests
    {
        private static ClaimsViewModel ClaimsFromTheDashboard()
        {
            LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
            var dashboard = Shown<DashboardViewModel>();
            Post(() => dashboard.ClaimsCommand.Execute().Subscribe());
            return Shown<ClaimsViewModel>();
        }

        private const string Report = "/ClaimsPortal/Report?policyNumber=4100000001&application=BelmeTo";

        [Fact]
        public void ReportAClaimOnlineOpensThePolicysClaimReportInTheBrowser()
        {
            try
            {
                var claims = ClaimsFromTheDashboard();
                // HasClaimsUrl turns true once the policy's claims site has been loaded, so
                // tapping before it would open nothing.
                Assert.True(WaitFor(() => claims.HasClaimsUrl));
                Assert.True(claims.EnableClaims);
                Assert.False(claims.DisplayDefaultClaimsBox);
                // The host's list keeps URLs from earlier tests, so counting first lets the wait
                // look only at what this tap opened.
                var opened = IosHost.Host.Opened.Count;
                Post(() => claims.OnWebsiteLinkCommand.Execute(null));
                Assert.True(WaitFor(() => IosHost.Host.Opened.Skip(opened).Any(u => u.EndsWith(Report))), string.Join(",", IosHost.Host.Opened));
                Assert.EndsWith(Report, claims.ClaimsSiteUrl.AbsoluteUri);
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // "What to expect" passes the portal's page on to ClaimsInformationView, whose link opens it and
        // whose contact entry leads to ContactClaimsView, which dials the brand's claims department.
        [Fact]
        public void ClaimsInformationOpensThePortalAndContactClaimsDialsTheClaimsDepartment()
        {
            try
            {
                var claims = ClaimsFromTheDashboard();
                Assert.True(WaitFor(() => claims.HasClaimsUrl));
                Post(() => claims.ClaimsInformationCommand.Execute(null));
                var information = Shown<ClaimsInformationViewModel>();
                // The claims site URL is handed on from the claims page, so it can arrive after
                // the page is shown.
                Assert.True(WaitFor(() => information.ClaimsSiteUrl != null));
                Assert.EndsWith(Report, information.ClaimsSiteUrl.AbsoluteUri);
                var opened = IosHost.Host.Opened.Count;
                Post(() => information.WebsiteLinkCommand.Execute(null));
                Assert.True(WaitFor(() => IosHost.Host.Opened.Skip(opened).Any(u => u.EndsWith(Report))));

                Post(() => information.ContactClaimsCommand.Execute(null));
                var contact = Shown<ContactClaimsViewModel>();
                Post(() => contact.PlaceCallCommand.Execute(null));
                // Dialing is an opened tel: URL carrying the brand's claims department number.
                Assert.True(WaitFor(() => IosHost.Host.Opened.Last() == "tel:" + global::SyleVel.LorsaRio.Maui.App.Settings.ClaimsDepartmentPhone));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // Without a claims site for the policy the report-online link stays hidden and does nothing.
        [Fact]
        public void WithoutAClaimsSiteTheReportOnlineLinkIsHidden()
        {
            var sites = BackEnd.BackEndServer.Store.Sites;
            // The entry is kept so that finally can put it back for later tests.
            var site = sites["Claims"];
            try
            {
                sites.Remove("Claims");
                var claims = ClaimsFromTheDashboard();
                Assert.True(WaitFor(() => claims.EnableClaims));
                var opened = IosHost.Host.Opened.Count;
                Post(() => claims.OnWebsiteLinkCommand.Execute(null));
                // There is no event for nothing happening, so a fixed second gives the command
                // time to act before the list is compared.
                Task.Delay(1000).Wait();
                Assert.False(claims.HasClaimsUrl);
                Assert.Equal(opened, IosHost.Host.Opened.Count);
            }
            finally
            {
                sites["Claims"] = site;
                LogOutFromTheMenu();
            }
        }

        // The menu's accident checklist: its tap-to-call dials the number it shows.
        [Fact]
        public void AccidentChecklistFromTheMenuDialsTheNumberItShows()
        {
            try
            {
                LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
                Shown<DashboardViewModel>();
                Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
                var menu = Shown<HamburgerMenuViewModel>();
                Assert.True(WaitFor(() => menu.MenuItems?.Any(item => item.Item3 == MenuPageTypes.AccidentChecklist) == true));
                Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.AccidentChecklist));
                Shown<AccidentChecklistViewModel>();
                // Single also asserts that the checklist holds exactly one tap-to-call view.
                var call = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<TapToCallContentView>().Single();
                // The number is read from the named span, so the test checks the number the user
                // sees.
                var shown = call.FindByName<Span>("LblServicePhone").Text;
                Assert.Equal(global::SyleVel.LorsaRio.Maui.App.Settings.CustomerServicePhone, shown);
                Post(() => call.CallUsTapped.Execute(null));
                Assert.True(WaitFor(() => IosHost.Host.Opened.Last() == "tel:" + shown));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // The shared client's claims view model lists the policy's claims with number, date and status.
        [Fact]
        public async Task TheLibrarysClaimsViewModelListsThePolicysClaims()
        {
            // Signs in through the library outside the app and returns its service provider.
            var services = await LibraryUnderTest.LoggedIn("jsmith", "Sunny-Day-2024");
            var claims = services.GetRequiredService<IClaimsViewModel>();
            await claims.InitializeAsync("claims-center", ThemeOptions.BelmeTo);
            var claim = Assert.Single(claims.ClaimsHistory);
            // The seeded policy has exactly one claim, and its number, loss date and status must
            // come through as stored.
            Assert.Equal(("CL26000101", new DateTime(2026, 10, 14), "Open"), (claim.Number, claim.LossDate, claim.Status));
            Assert.EndsWith("/ClaimsPortal", claims.ClaimsPortalDetails.Url);
        }
    }
}
