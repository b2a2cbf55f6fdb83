using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Edit;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using SyleVel.LorsaRio.Models.Enums;
using Xunit;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // Edit policy from the policy page, and e-signature: dwells (BelmeTo, policy 4100021001, id 21001)
    // has documents waiting for a signature; the signing site is the back-end stand-in's.
    [Collection("App")]
    public class EditPolicyAndESignatureTests
    {
        // Edit Policy on the Policies tab opens the page that has the user call to change the policy:
        // its tap-to-call card dials customer service.
        [Fact]
        public void EditPolicyDialsCustomerService()
        {
            try
            {
                LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
                Shown<DashboardViewModel>();
                Post(() => Shell.Current.GoToAsync("//PolicyDetailsView"));
                var details = Shown<PolicyDetailsViewModel>();
                Post(() => details.EditPolicyCommand.Execute().Subscribe());
                Shown<EditPolicyViewModel>();
                var page = IosHost.Host.CurrentPage;
                TapToCallContentView call = null;
                Assert.True(WaitFor(() => (call = page.GetVisualTreeDescendants().OfType<TapToCallContentView>().FirstOrDefault(view => view.IsVisible)) != null));
                var opened = IosHost.Host.Opened.Count;
                Post(() => call.CallUsTapped.Execute(null));
                Assert.True(WaitFor(() => IosHost.Host.Opened.Skip(opened).SingleOrDefault() == "tel:" + global::SyleVel.LorsaRio.Maui.App.Settings.CustomerServicePhone));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        /// <summary>The bell's list, opened once the bell holds the <paramref name="expected"/> notification.</summary>
        private static List<string> BellTitles(DashboardViewModel dashboard, NotificationType expected)
        {
            Assert.True(WaitFor(() => dashboard.ShowNotificationsBell && Service<INotificationTrackingService>().BellNotifications.Contains(expected)));
            Post(() => dashboard.OpenNotificationsViewCommand.Execute().Subscribe());
            var list = Shown<NotificationsViewModel>();
            Assert.True(WaitFor(() => list.Notifications.Count > 0));
            return list.Notifications.Select(notification => notification.Title).ToList();
        }

        /// <summary>
        /// From the bell, the e-sign notification's button: ESignWebView shows the dashboard and opens the
        /// signing link of /ESignature/GetESignatureStatus in the web sheet; the user signs or declines
        /// there and the site sends the browser back to the app's return URI.
        /// </summary>
        private static DashboardViewModel SignOnTheSite(string action)
        {
            var list = (NotificationsViewModel)IosHost.Host.CurrentPage.BindingContext;
            Post(() => list.NotificationDetailCommand.Execute(list.Notifications.Single(n => n.Title == AppResources.SignatureRequiredText)).Subscribe());
            var detail = Shown<NotificationDetailViewModel>();
            Assert.True(WaitFor(() => detail.IsActionAvailable));
            var shown = IosHost.Host.Shown.Count;
            Post(() => detail.NotificationCommand.Execute().Subscribe());
            Assert.True(WaitFor(() => IosHost.Host.WebSheetCallback != null));
            Assert.Contains("//DashboardView/NotificationsView/NotificationDetailView/ESignWebView", IosHost.Host.Shown.Skip(shown));
            Assert.Equal(new Uri(global::SyleVel.LorsaRio.Maui.App.Settings.AppURIForEsign), IosHost.Host.WebSheetCallback);
            var site = IosHost.Host.Opened.Last();
            var dashboard = Shown<DashboardViewModel>(); // under the sheet, listening for the signing's result
            Assert.True(WaitFor(() => WeakReferenceMessenger.Default.IsRegistered<PolicyBaseViewModelMessage>(dashboard)));

            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            Assert.Contains("Policy 4100021001, Dana Wells: Signature Page", browser.GetStringAsync(site).Result);
            var token = new Uri(site).Query.Split("token=")[1];
            var sent = browser.PostAsync(site, new FormUrlEncodedContent(new Dictionary<string, string> { ["Token"] = token, ["Action"] = action })).Result;
            IosHost.Host.ReturnFromWebSheet(sent.Headers.Location);
            return dashboard;
        }

        // The required signature shows in the bell; declined on the site, the bell tells so. Asked again
        // (a new log-in, the decline was this session's), the signature is made: the bell shows it
        // completed and the dashboard thanks the user.
        [Fact]
        public void ESignNotificationOpensTheSigningSiteWhoseDeclineAndSignatureShowInTheBell()
        {
            Start();
            var policy = BackEnd.BackEndServer.Store.Policy(21001);
            try
            {
                LogIn(AtLogin(), "dwells", "Still-River-2026");
                var dashboard = Shown<DashboardViewModel>();
                Assert.Equal(new[] { AppResources.SignatureRequiredText, AppResources.ViewCurrentTerm }, BellTitles(dashboard, NotificationType.ESign));
                dashboard = SignOnTheSite("decline");
                Assert.True(WaitFor(() => policy.ESignature == EsigNotification.Declined));
                Assert.Equal(new[] { AppResources.SignatureDeclinedText, AppResources.ViewCurrentTerm }, BellTitles(dashboard, NotificationType.ESignDeclined));
                LogOutFromTheMenu();

                policy.ESignature = EsigNotification.Outstanding;
                LogIn(AtLogin(), "dwells", "Still-River-2026");
                dashboard = Shown<DashboardViewModel>();
                Assert.Equal(new[] { AppResources.SignatureRequiredText, AppResources.ViewCurrentTerm }, BellTitles(dashboard, NotificationType.ESign));
                dashboard = SignOnTheSite("sign");
                Assert.True(WaitFor(() => policy.ESignature == EsigNotification.Esigned));
                Assert.True(WaitFor(() => (MopupService.Instance.PopupStack.LastOrDefault() as GenericPopUpView)?.ViewModel.ConfigModel.Title == "Successful E-Signature"));
                var thanks = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
                Post(() => thanks.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                Assert.Equal(new[] { AppResources.SignatureCompleteText, AppResources.ViewCurrentTerm }, BellTitles(dashboard, NotificationType.ESignComplete));
                // The status kept in the session is this policy's: another policy's is asked for anew.
                Assert.Equal(EsigNotification.None, dashboard.GetESignStatusAsync(22001).Result.Value.Status);
            }
            finally
            {
                policy.ESignature = EsigNotification.Outstanding;
                LogOutFromTheMenu();
            }
        }
    }
}
