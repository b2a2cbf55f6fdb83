using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;
using QuestionRadioButton = SyleVel.LorsaRio.MobileApps.Core.Controls.RadioButton;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // jsmith (policy 4100000001 with its roadside product 4100018002, a 2021 Toyota Camry) asks for
    // help from downtown Austin; the service types, questions, providers and the places the address
    // search finds are the seed's. Every request a test submits is cancelled before it ends.
    [Collection("App")]
    public class RoadsideTests
    {
        private static T Shown<T>() where T : class
        {
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is T), string.Join(",", IosHost.Host.Shown));
            return (T)IosHost.Host.CurrentPage.BindingContext;
        }

        private static void Post(Action action) => IosHost.Host.MainLoop.Post(action);

        private static void Run<T>(ReactiveUI.ReactiveCommand<T, System.Reactive.Unit> command, T value = default) => Post(() => command.Execute(value).Subscribe());

        private static SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps.PopUpViewModel Popup()
        {
            Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
            return ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
        }

        // A radio answer, through the question page's own handler of that radio button.
        private static void Answer(object page, SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion.RoadSideQuestion question, bool yes) => Post(() =>
            page.GetType().GetMethod(yes ? "RadioButton_CheckedChanged" : "RadioButton_CheckedChangedNo")
                .Invoke(page, new object[] { new QuestionRadioButton { BindingContext = question }, new CheckedChangedEventArgs(true) }));

        private static void OpenRoadsideFromTheMenu()
        {
            Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
            var menu = Shown<HamburgerMenuViewModel>();
            Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.RoadsideAssist));
        }

        private static void LogInAsJohnSmith()
        {
            AppUnderTest.LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
        }

        // From the menu's roadside entry: a safe location, where the vehicle is, then the vehicle.
        private static ServiceTypeViewModel ServiceTypesForTheCamry()
        {
            OpenRoadsideFromTheMenu();
            var safe = Shown<RoadSideSafeLocationPageViewModel>();
            Post(() => safe.OnYesCommand.Execute(null));
            var initial = Shown<RoadsideInitialQuestionsViewModel>();
            Assert.True(WaitFor(() => initial.QuestionItems?.Count == 1));
            var page = IosHost.Host.CurrentPage;
            Post(() => page.GetVisualTreeDescendants().OfType<Editor>().Single().Text = "On the shoulder of Congress Ave");
            Assert.True(WaitFor(() => initial.IsValid));
            Post(() => initial.OnContinueCommand.Execute(null));
            var roadside = Shown<RoadSideViewModel>();
            Assert.True(WaitFor(() => !roadside.IsBusy && roadside.Vehicles?.Count == 1));
            Assert.True(roadside.ShowVehicleListControl); // the policy has roadside coverage
            Run(roadside.VehicleClickedCommand, roadside.Vehicles[0]);
            var types = Shown<ServiceTypeViewModel>();
            Assert.True(WaitFor(() => types.ServiceTypeList != null && types.HasLocationPermission));
            return types;
        }

        // Jump start: two questions answered on the happy path, the phone's position, then the contact page.
        private static DriverContactInfoViewModel ContactPageForAJumpStart()
        {
            var types = ServiceTypesForTheCamry();
            Run(types.ServiceSelectedCommand, types.ServiceTypeList.Single(t => t.Code == "JS"));
            var questions = Shown<RoadsideQuestionsViewModel>();
            Assert.True(WaitFor(() => questions.QuestionItems?.Count == 2));
            Answer(IosHost.Host.CurrentPage, questions.QuestionItems[0], yes: false); // not in a parking garage
            Answer(IosHost.Host.CurrentPage, questions.QuestionItems[1], yes: true);  // the lights worked
            Assert.True(WaitFor(() => questions.IsValid));
            Post(() => questions.OnContinueCommand.Execute(null));
            var map = Shown<RoadSideMapViewModel>();
            Assert.True(WaitFor(() => map.LocationText == "Current Location"));
            Post(() => map.DriverNote = "Silver sedan, hazard lights on");
            Run(map.ConfirmLocationCommand);
            var contact = Shown<DriverContactInfoViewModel>();
            Assert.True(WaitFor(() => contact.PhoneNumber.Validations.Count > 0));
            return contact;
        }

        private static void Submit(DriverContactInfoViewModel contact, string phone) => Post(() =>
        {
            contact.FirstName.Value = "John";
            contact.LastName.Value = "Smith";
            contact.PhoneNumber.Value = phone;
            contact.NextCommand.Execute().Subscribe();
        });

        private static void CancelOpenRequests()
        {
            foreach (var request in BackEnd.BackEndServer.Store.RoadsideRequests.Where(r => r.IsOpen))
                request.Cancellation = new NsdCancelServiceRequest { CallIDX = request.CallIDX, CancelReason = "Abort" };
        }

        private static void InAustin() => Environment.SetEnvironmentVariable("IOSHOST_LOCATION", "30.2672,-97.7431");

        [Fact]
        public void JumpStartIsSubmittedFollowedOnTheDashboardAndCancelledByPhone()
        {
            try
            {
                InAustin();
                LogInAsJohnSmith();
                Submit(ContactPageForAJumpStart(), "(512) 555-0101");
                var confirm = Shown<RoadSideConfirmDropViewModel>();
                var kept = BackEnd.BackEndServer.Store.RoadsideRequests.Last();
                Assert.True(kept.IsOpen);
                Assert.Equal(("JS", "4100018002", "On the shoulder of Congress Ave", "Silver sedan, hazard lights on", 27),
                    (kept.Request.Service.Name, kept.Request.Service.RequestId, kept.Request.Service.KeyLocDesc, kept.Request.Service.Notes, kept.Request.Service.ServiceQAndA.Key.Single()));
                Assert.Equal(("30.2672", "-97.7431", "John Smith", "(512) 555-0101"), (kept.Request.ServiceLocation.Latitude, kept.Request.ServiceLocation.Longitude, kept.Request.ServiceLocation.Name, kept.Request.ServiceLocation.Phone));
                Assert.Equal(("2021", "Toyota", "Camry"), (kept.Request.Vehicle.Year, kept.Request.Vehicle.Make, kept.Request.Vehicle.Model));
                Assert.True(WaitFor(() => confirm.ArrivalTime == "Road side drop arrival time 30"), confirm.ArrivalTime);
                Assert.Equal("Road side drop call id " + kept.CallIDX, confirm.CallID);

                // The next session's dashboard shows the open request; the roadside entry opens it again
                // (under the roadside page, which the menu pushes on top of it).
                LogOutFromTheMenu();
                LogInAsJohnSmith();
                var dashboard = Shown<DashboardViewModel>();
                Assert.True(WaitFor(() => dashboard.NotificationCardIsVisible && dashboard.NotificationCard.CardType == NotificationType.RoadsideInProgress));
                OpenRoadsideFromTheMenu();
                Shown<RoadSideViewModel>();
                Post(() => Shell.Current.GoToAsync(".."));
                var resumed = Shown<RoadSideConfirmDropViewModel>();
                Assert.True(WaitFor(() => resumed.CallID == confirm.CallID && resumed.ArrivalTime != null));

                // Cancelling is a call to the roadside number; the dispatcher cancels the request.
                Run(resumed.CancelCommand);
                var call = Popup();
                Post(() => call.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.Opened.LastOrDefault() == "tel:1-800-555-0102"));
                var cancelled = Service<IRoadSideService>().CancelCustomerRequest(new NsdCancelServiceRequest { CallIDX = kept.CallIDX, Name = "John Smith", CancelReason = "Customer canceled" }).Result;
                Assert.True(cancelled.Successful);
                Assert.False(kept.IsOpen);
                Assert.False(Service<IRoadSideService>().CancelCustomerRequest(new NsdCancelServiceRequest { CallIDX = kept.CallIDX }).Result.Successful);

                // With no open request the roadside entry starts a new one.
                OpenRoadsideFromTheMenu();
                Shown<RoadSideSafeLocationPageViewModel>();
            }
            finally
            {
                CancelOpenRequests();
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOutFromTheMenu();
            }
        }
    }
}
