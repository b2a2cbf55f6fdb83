using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactUs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.StoreLocator;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // The bell and its notification list, push messages (the Airship stand-in's DeliverPush) and the
    // store locator, through the app as started by AppUnderTest.
    [Collection("App")]
    public class NotificationsTests
    {
        private const string OpenPayLink = "sylevel-lorsario://OpenPay";

        private static DashboardViewModel LogInAs(string user = "jsmith", string password = "Sunny-Day-2024")
        {
            LogIn(AtLogin(), user, password);
            return Shown<DashboardViewModel>();
        }

        // kbell's policy 4100019001 has an amount due, documents and the paperless offer: the bell
        // counts them and opens their list; payment due opens the Payments tab; the documents entry
        // opens its detail page, whose button opens the documents.
        [Fact]
        public void BellCountsThePolicysNotificationsAndTheirButtonsOpenTheirPages()
        {
            try
            {
                var dashboard = LogInAs("kbell", "Quiet-Harbor-2026");
                Assert.True(WaitFor(() => dashboard.ShowNotificationsBell && dashboard.NotificationCount == "3"), dashboard.NotificationCount);

                Post(() => dashboard.OpenNotificationsViewCommand.Execute().Subscribe());
                var list = Shown<NotificationsViewModel>();
                Assert.True(WaitFor(() => list.Notifications.Count == 3));
                Assert.Equal(new[] { AppResources.ViewBalanceDueTerm, AppResources.ViewCurrentTerm, AppResources.SignatureGoPaperlessText },
                    list.Notifications.Select(n => n.Title));
                Post(() => list.NotificationDetailCommand.Execute(list.Notifications[0]).Subscribe());
                var payments = Shown<AutomaticPaymentsViewModel>(); // the Payments tab (EnableAutomaticPayments)

                Post(() => payments.OpenNotificationsViewCommand.Execute().Subscribe());
                list = Shown<NotificationsViewModel>();
                Assert.True(WaitFor(() => list.Notifications.Count == 3));
                Post(() => list.NotificationDetailCommand.Execute(list.Notifications[1]).Subscribe());
                var detail = Shown<NotificationDetailViewModel>();
                Assert.True(WaitFor(() => detail.Notification?.Title == AppResources.ViewCurrentTerm && detail.IsActionAvailable));
                Post(() => detail.NotificationCommand.Execute().Subscribe());
                Shown<PolicyDocumentListViewModel>();
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // The channel registered at start is shown from the menu's Notifications entry; log-in opts it
        // in for jsmith's policy; after a log-in with notifications turned off, coming back to the app
        // opts it out.
        [Fact]
        public void TheChannelIsOptedInAtLogInAndOutWhenNotificationsAreTurnedOff()
        {
            AtLogin();
            Assert.True(WaitFor(() => AirshipDotNet.Airship.Instance.ChannelId != null));
            var channel = AirshipDotNet.Airship.Instance.ChannelId;
            BackEnd.BackEndServer.Store.PushChannels.Remove(channel); // opted in by an earlier log-in
            try
            {
                LogInAs();
                Assert.True(WaitFor(() => BackEnd.BackEndServer.Store.PushChannels.TryGetValue(channel, out var optIn) && optIn.PolicyNumber == "4100000001"));
                Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(MenuPageTypes.Notifications));
                Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
                var popup = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
                Assert.Equal(channel, popup.ConfigModel.Description);
                Post(() => popup.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                LogOutFromTheMenu();

                Environment.SetEnvironmentVariable("IOSHOST_PERMISSION_PostNotifications", "Denied");
                LogInAs();
                Post(() => ((IWindow)Application.Current.Windows[0]).Resumed());
                Assert.True(WaitFor(() => !BackEnd.BackEndServer.Store.PushChannels.ContainsKey(channel)));
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_PERMISSION_PostNotifications", null);
                LogOutFromTheMenu();
            }
        }

        // A push with the OpenPay deep link opens the payments page at once while signed in; while
        // signed out it is kept, and opens the payments page once the user has logged in.
        [Fact]
        public void PushDeepLinkOpensThePaymentsPageAtOnceOrAfterLogIn()
        {
            AtLogin();
            var local = Service<StateManagerContainer>().Local;
            try
            {
                LogInAs();
                AirshipDotNet.Airship.Instance.DeliverPush("Your payment is due", OpenPayLink);
                Shown<AutomaticPaymentsViewModel>();
                LogOutFromTheMenu();

                AirshipDotNet.Airship.Instance.DeliverPush("Your payment is due", OpenPayLink);
                Assert.True(WaitFor(() => local.GetAsync<string>("DeepLink").Result == OpenPayLink));
                Thread.Sleep(1000);
                Assert.Equal("//LoginView", IosHost.Host.Shown.Last());
                LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
                Shown<AutomaticPaymentsViewModel>();
                Assert.Null(local.GetAsync<string>("DeepLink").Result);
            }
            finally
            {
                local.DeleteAsync("DeepLink").Wait();
                LogOutFromTheMenu();
            }
        }

        // A push whose alert is a bare word of letters and digits opens the payments page like any
        // other.
        [Fact]
        public void PushWithALetterAndDigitAlertOpensThePaymentsPage()
        {
            AtLogin();
            try
            {
                LogInAs();
                AirshipDotNet.Airship.Instance.DeliverPush("Reminder2", OpenPayLink);
                Shown<AutomaticPaymentsViewModel>();
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // Contact Us offers the store locator: from downtown Austin it lists the three Austin-area
        // stores nearest first with their distance (Miami is beyond 50 miles); directions open the
        // maps app at the store's routable point.
        [Fact]
        public void StoreLocatorListsTheNearestStoresFirstAndOpensDirections()
        {
            try
            {
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", "30.2672,-97.7431");
                var stores = OpenStoreLocator();
                Assert.Equal(new[] { "BelmeTo Austin South", "BelmeTo Austin North", "BelmeTo Round Rock" }, stores.StoreLocations.Select(s => s.LocationName));
                Assert.InRange(stores.StoreLocations[0].DistanceInMiles, 3, 5);
                Assert.InRange(stores.StoreLocations[2].DistanceInMiles, 15, 19);
                Post(() => stores.GetDirectionsCommand.Execute(stores.StoreLocations[0]).Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.Opened.LastOrDefault() == "maps://?ll=30.2258,-97.7923&q=BelmeTo Austin South"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOutFromTheMenu();
            }
        }

        // Without the location permission no store is fetched: the page shows its not-found message.
        [Fact]
        public void StoreLocatorWithoutLocationPermissionShowsItsMessage()
        {
            try
            {
                Environment.SetEnvironmentVariable("IOSHOST_PERMISSION_LocationWhenInUse", "Denied");
                var stores = OpenStoreLocator(expectStores: false);
                Assert.True(stores.ShowEmptyViewMessage);
                Assert.Equal(global::SyleVel.LorsaRio.Maui.App.Settings.StoreNotFoundErrorMessage, stores.EmptyViewTitle);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_PERMISSION_LocationWhenInUse", null);
                LogOutFromTheMenu();
            }
        }

        private static StoreLocatorViewModel OpenStoreLocator(bool expectStores = true)
        {
            LogInAs();
            Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(MenuPageTypes.Contact));
            Shown<ContactUsViewModel>();
            var page = IosHost.Host.CurrentPage;
            StoreLocatorInitialContentView locate = null;
            Assert.True(WaitFor(() => (locate = page.GetVisualTreeDescendants().OfType<StoreLocatorInitialContentView>().FirstOrDefault()) != null
                                      && locate.GetVisualTreeDescendants().OfType<SyleVel.LorsaRio.MobileApps.Core.Controls.JALTARIX_Feature>().Single().IsVisible));
            Post(() => locate.OpenStoreLocatorCommand.Execute(null));
            var stores = Shown<StoreLocatorViewModel>();
            Assert.True(WaitFor(() => expectStores ? stores.StoreLocations?.Any() == true : stores.ShowEmptyViewMessage));
            return stores;
        }
    }
}
