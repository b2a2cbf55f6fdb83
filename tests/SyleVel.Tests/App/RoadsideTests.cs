/*
 * Drives the roadside-assistance flow of the running app for a seeded policy: the menu entry, the
 * safety question, where the vehicle is, the vehicle, the service type, the questions, the map,
 * the contact form and the confirmation. It checks both the view models and the requests the back
 * end stores. The helpers build on each other: ServiceTypesForTheCamry reaches the service types,
 * ContactPageForAJumpStart goes on to the contact page, and Submit sends the form. The phone's
 * position comes from IOSHOST_LOCATION, which InAustin sets. Each finally block clears it, cancels
 * open requests where a test submitted one, and logs out, so nothing carries over to later tests.
 */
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
using SyleVel.LorsaRio.MobileApps.Core.Views.RoadSide;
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
        /// <summary>
        /// Executes a ReactiveCommand on the main loop and subscribes so that it actually runs;
        /// value defaults for commands that take Unit.
        /// </summary>
        private static void Run<T>(ReactiveUI.ReactiveCommand<T, System.Reactive.Unit> command, T value = default) => Post(() => command.Execute(value).Subscribe());

        /// <summary>
        /// Waits until a generic popup is on top of the Mopups stack and returns its view model.
        /// </summary>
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
            // Routes to the menu tab first; the roadside entry's target depends on whether a
            // request is already open.
            Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
            var menu = Shown<HamburgerMenuViewModel>();
            Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.RoadsideAssist));
        }

        // As the user does: the menu tab first, then its Logout.
        private static void LogOut()
        {
            Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
            // Waits for the menu route to be shown, so that its Logout is there to tap.
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//HamburgerMenuView"));
            LogOutFromTheMenu();
        }

        private static void LogInAsJohnSmith()
        {
            AppUnderTest.LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
        }

        // From the menu's roadside entry: a safe location, where the vehicle is, then the vehicle.
        private static ServiceTypeViewModel ServiceTypesForTheCamry()
        {
            // The safe-location answer is yes, which leads to the initial questions page and its
            // single question.
            OpenRoadsideFromTheMenu();
            var safe = Shown<RoadSideSafeLocationPageViewModel>();
            Post(() => safe.OnYesCommand.Execute(null));
            var initial = Shown<RoadsideInitialQuestionsViewModel>();
            Assert.True(WaitFor(() => initial.QuestionItems?.Count == 1));
            var page = IosHost.Host.CurrentPage;
            // Sets the text through the page's Editor rather than the view model, so the page's
            // own handling of the text decides IsValid.
            Post(() => page.GetVisualTreeDescendants().OfType<Editor>().Single().Text = "On the shoulder of Congress Ave");
            Assert.True(WaitFor(() => initial.IsValid));
            Post(() => initial.OnContinueCommand.Execute(null));
            var roadside = Shown<RoadSideViewModel>();
            // Waits for the vehicles to load, exactly one for this policy.
            Assert.True(WaitFor(() => !roadside.IsBusy && roadside.Vehicles?.Count == 1));
            Assert.True(roadside.ShowVehicleListControl); // the policy has roadside coverage
            Run(roadside.VehicleClickedCommand, roadside.Vehicles[0]);
            var types = Shown<ServiceTypeViewModel>();
            // Also waits for location permission, because later pages read the phone's position.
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
            // The map starts at the phone's position from IOSHOST_LOCATION, and its visible region
            // is centred on exactly those coordinates.
            Assert.True(WaitFor(() => map.LocationText == "Current Location"));
            var shownMap = IosHost.Host.CurrentPage.FindByName<Maui.GoogleMaps.Map>("roadsideMapView");
            Assert.True(WaitFor(() => shownMap.VisibleRegion?.Center.Latitude == 30.2672 && shownMap.VisibleRegion.Center.Longitude == -97.7431));
            Post(() => map.DriverNote = "Silver sedan, hazard lights on");
            Run(map.ConfirmLocationCommand);
            var contact = Shown<DriverContactInfoViewModel>();
            // Non-empty validations mean the contact page's Init has run.
            Assert.True(WaitFor(() => contact.PhoneNumber.Validations.Count > 0));
            return contact;
        }

        /// <summary>
        /// Fills the form and sends it in one Post, so that Next sees all the values.
        /// </summary>
        private static void Submit(DriverContactInfoViewModel contact, string phone) => Post(() =>
        {
            contact.FirstName.Value = "John";
            contact.LastName.Value = "Smith";
            contact.PhoneNumber.Value = phone;
            contact.NextCommand.Execute().Subscribe();
        });

        /// <summary>
        /// Gives each request still open a cancellation record directly in the store, without going
        /// through the app.
        /// </summary>
        private static void CancelOpenRequests()
        {
            foreach (var request in BackEnd.BackEndServer.Store.RoadsideRequests.Where(r => r.IsOpen))
                request.Cancellation = new NsdCancelServiceRequest { CallIDX = request.CallIDX, CancelReason = "Abort" };
        }

        /// <summary>
        /// The position is one "latitude,longitude" string.
        /// </summary>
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
                // The request just submitted is the last one in the store.
                var kept = BackEnd.BackEndServer.Store.RoadsideRequests.Last();
                Assert.True(kept.IsOpen);
                // The service's fields and its single question-and-answer key, compared as one
                // tuple.
                Assert.Equal(("JS", "4100018002", "On the shoulder of Congress Ave", "Silver sedan, hazard lights on", 27),
                    (kept.Request.Service.Name, kept.Request.Service.RequestId, kept.Request.Service.KeyLocDesc, kept.Request.Service.Notes, kept.Request.Service.ServiceQAndA.Key.Single()));
                Assert.Equal(("30.2672", "-97.7431", "John Smith", "(512) 555-0101"), (kept.Request.ServiceLocation.Latitude, kept.Request.ServiceLocation.Longitude, kept.Request.ServiceLocation.Name, kept.Request.ServiceLocation.Phone));
                Assert.Equal(("2021", "Toyota", "Camry"), (kept.Request.Vehicle.Year, kept.Request.Vehicle.Make, kept.Request.Vehicle.Model));
                Assert.True(WaitFor(() => confirm.ArrivalTime == "Road side drop arrival time 30"), confirm.ArrivalTime);
                Assert.Equal("Road side drop call id " + kept.CallIDX, confirm.CallID);

                // The next session's dashboard shows the open request; the roadside entry opens it again
                // (under the roadside page, which the menu pushes on top of it).
                LogOut();
                LogInAsJohnSmith();
                var dashboard = Shown<DashboardViewModel>();
                Assert.True(WaitFor(() => dashboard.NotificationCardIsVisible && dashboard.NotificationCard.CardType == NotificationType.RoadsideInProgress));
                OpenRoadsideFromTheMenu();
                Shown<RoadSideViewModel>();
                // Going back from the roadside page uncovers the confirmation page of the open
                // request.
                Post(() => Shell.Current.GoToAsync(".."));
                var resumed = Shown<RoadSideConfirmDropViewModel>();
                Assert.True(WaitFor(() => resumed.CallID == confirm.CallID && resumed.ArrivalTime != null));

                // Cancelling is a call to the roadside number; the dispatcher cancels the request.
                Run(resumed.CancelCommand);
                var call = Popup();
                Post(() => call.AcceptButtonCommand.Execute().Subscribe());
                // Confirming the popup opens a tel: URL, recorded by the host in Opened.
                Assert.True(WaitFor(() => IosHost.Host.Opened.LastOrDefault() == "tel:1-800-555-0102"));
                // The cancel goes through the app's roadside service, playing the dispatcher's
                // part, and .Result blocks until it returns.
                var cancelled = Service<IRoadSideService>().CancelCustomerRequest(new NsdCancelServiceRequest { CallIDX = kept.CallIDX, Name = "John Smith", CancelReason = "Customer canceled" }).Result;
                Assert.True(cancelled.Successful);
                // kept is the live record, so IsOpen shows the cancel at once.
                Assert.False(kept.IsOpen);

                // With no open request the roadside entry starts a new one.
                OpenRoadsideFromTheMenu();
                // The safe-location page means a new request is starting.
                Shown<RoadSideSafeLocationPageViewModel>();
            }
            finally
            {
                // Runs before logging out, so a request left open by a failed assertion does not
                // change later tests' dashboards.
                CancelOpenRequests();
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOut();
            }
        }

        // Back from the contact page, a place found by the address search is where the vehicle is.
        [Fact]
        public void AddressSearchAfterComingBackFromTheContactPageSetsTheLocation()
        {
            try
            {
                InAustin();
                LogInAsJohnSmith();
                ContactPageForAJumpStart();
                Post(() => Shell.Current.GoToAsync(".."));
                var map = Shown<RoadSideMapViewModel>();
                // The page has come back (its appearing handling, which takes up the search's answer, has run).
                Assert.True(WaitFor(() => ((RoadSideMapView)IosHost.Host.CurrentPage).HasNavigated));
                Post(() => map.OpenPlaceSearchPage());
                var places = Shown<LocationSearchViewModel>();
                Post(() => places.PickupText = "lamar");
                Assert.True(WaitFor(() => places.Places?.Count == 2));
                // Setting PlaceSelected closes the search and hands the place to the page below.
                Post(() => places.PlaceSelected = places.Places.Single(p => p.MainText == "South Lamar Auto Repair"));
                // The same instance shows that the map page came back and was not created anew.
                Assert.Same(map, Shown<RoadSideMapViewModel>());
                Assert.True(WaitFor(() => map.LocationText == "South Lamar Auto Repair"), map.LocationText);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOut();
            }
        }

        // "Not safe" leads to RoadSideCall911View, whose button has the phone dial 911.
        [Fact]
        public void NotASafeLocationOffersACallTo911()
        {
            try
            {
                LogInAsJohnSmith();
                OpenRoadsideFromTheMenu();
                var safe = Shown<RoadSideSafeLocationPageViewModel>();
                Post(() => safe.OnNoCommand.Execute(null));
                var call911 = Shown<RoadSideCall911ViewModel>();
                Post(() => call911.PlaceCallCommand.Execute(null));
                Assert.True(WaitFor(() => IosHost.Host.Opened.LastOrDefault() == "tel:911"));
            }
            finally
            {
                LogOut();
            }
        }

        // Winch, an accident before a tow, and an answer off the happy path each end the digital
        // request on the page the app picks for it; nothing is sent to the dispatcher.
        [Fact]
        public void AnswersThatEndTheDigitalPathLeadToTheirPages()
        {
            try
            {
                InAustin();
                LogInAsJohnSmith();
                // The count is taken before the flow, to prove that no request is added.
                var requests = BackEnd.BackEndServer.Store.RoadsideRequests.Count;
                var types = ServiceTypesForTheCamry();
                // Winch is picked by its Name, the other services by their Code.
                Run(types.ServiceSelectedCommand, types.ServiceTypeList.Single(t => t.Name == "Winch"));
                var winch = Shown<RoadSideNonHappyPathViewModel>();
                Assert.True(WaitFor(() => winch.PolicyTitle == "Your Roadside Policy #4100018002"));
                Post(() => Shell.Current.GoToAsync(".."));
                Shown<ServiceTypeViewModel>();

                Run(types.ServiceSelectedCommand, types.ServiceTypeList.Single(t => t.Code == "TOW"));
                // A tow first asks about an accident; accepting it leads to
                // RoadSideSafeLocationViewModel, not to the questions.
                var accident = Popup(); // "Were you involved in an accident?"
                Post(() => accident.AcceptButtonCommand.Execute().Subscribe());
                Shown<RoadSideSafeLocationViewModel>();
                Post(() => Shell.Current.GoToAsync(".."));
                Shown<ServiceTypeViewModel>();

                Run(types.ServiceSelectedCommand, types.ServiceTypeList.Single(t => t.Code == "JS"));
                var questions = Shown<RoadsideQuestionsViewModel>();
                Assert.True(WaitFor(() => questions.QuestionItems?.Count == 2));
                // A yes here is off the happy path.
                Answer(IosHost.Host.CurrentPage, questions.QuestionItems[0], yes: true); // in a parking garage
                Answer(IosHost.Host.CurrentPage, questions.QuestionItems[1], yes: true);
                Assert.True(WaitFor(() => questions.IsValid));
                Post(() => questions.OnContinueCommand.Execute(null));
                Shown<RoadSideNonHappyPathViewModel>();
                // The dispatcher's list has not grown.
                Assert.Equal(requests, BackEnd.BackEndServer.Store.RoadsideRequests.Count);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOut();
            }
        }

        // The contact page refuses an empty phone and one not in the form (512) 555-0101, and sends nothing.
        [Fact]
        public void ContactFormRefusesAMissingOrShortPhone()
        {
            try
            {
                InAustin();
                LogInAsJohnSmith();
                var requests = BackEnd.BackEndServer.Store.RoadsideRequests.Count;
                var contact = ContactPageForAJumpStart();
                // Both an empty phone and digits without formatting give the same error.
                foreach (var phone in new[] { "", "5125550101" })
                {
                    Submit(contact, phone);
                    Assert.True(WaitFor(() => !contact.PhoneNumber.IsValid));
                    Assert.Equal("Phone number required", contact.PhoneNumber.Errors.First());
                    Assert.True(contact.FirstName.IsValid && contact.LastName.IsValid);
                }
                // A fixed pause, since the absence of navigation cannot be polled for; the page
                // must still be the contact page afterwards.
                System.Threading.Thread.Sleep(1000);
                Assert.IsType<DriverContactInfoViewModel>(IosHost.Host.CurrentPage.BindingContext);
                Assert.Equal(requests, BackEnd.BackEndServer.Store.RoadsideRequests.Count);
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOut();
            }
        }

        // Tow: who rides along, the towing questions, then a drop-off found by the address search,
        // nearest first; one 15 miles or more away goes to RoadSideDropPNonHappyPathView.
        [Fact]
        public void TowAsksWhoRidesAlongAndADropOffWithinFifteenMiles()
        {
            try
            {
                InAustin();
                LogInAsJohnSmith();
                var types = ServiceTypesForTheCamry();
                Run(types.ServiceSelectedCommand, types.ServiceTypeList.Single(t => t.Code == "TOW"));
                var accident = Popup();
                // Declining means no accident, so the ride-along question comes next.
                Post(() => accident.DeclineButtonCommand.Execute().Subscribe()); // no accident
                var rideAlong = Shown<RoadsideQuestionsViewModel>();
                Assert.True(WaitFor(() => rideAlong.QuestionItems?.Count == 1));
                Answer(IosHost.Host.CurrentPage, rideAlong.QuestionItems[0], yes: true);
                // A yes adds a follow-up question about how many people ride along.
                Assert.True(WaitFor(() => rideAlong.QuestionItems.Count == 2)); // how many: 1-2 or more than 2
                Answer(IosHost.Host.CurrentPage, rideAlong.QuestionItems[1], yes: false);
                Assert.True(WaitFor(() => rideAlong.IsValid));
                Post(() => rideAlong.OnContinueCommand.Execute(null));
                var towing = Shown<RoadsideFinalQuestionsViewModel>();
                Assert.True(WaitFor(() => towing.QuestionItems?.Count == 5));
                for (var i = 0; i < 5; i++)
                    Answer(IosHost.Host.CurrentPage, towing.QuestionItems[i], yes: i == 0); // on a paved road, nothing else
                Assert.True(WaitFor(() => towing.IsValid));
                Post(() => towing.OnContinueCommand.Execute(null));
                var map = Shown<RoadSideMapViewModel>();
                Assert.True(WaitFor(() => map.LocationText == "Current Location"));
                Run(map.ConfirmLocationCommand);
                var dropOff = Shown<RoadSideDropOffViewModel>();

                // The far place is picked first to reach the too-far page, then the near one,
                // which is kept.
                foreach (var (search, pick) in new[] { ("auto repair", "Round Rock Auto Repair"), ("lamar", "South Lamar Auto Repair") })
                {
                    Assert.True(WaitFor(() => dropOff.LocationText != null && ((RoadSideDropOffView)IosHost.Host.CurrentPage).HasNavigated));
                    Post(() => dropOff.OpenPlaceSearchPage());
                    var places = Shown<LocationSearchViewModel>();
                    Post(() => places.PickupText = search);
                    Assert.True(WaitFor(() => places.Places?.Count == 2));
                    // Search results are ordered nearest first.
                    Assert.True(places.Places[0].DistanceNumber < places.Places[1].DistanceNumber);
                    Post(() => places.PlaceSelected = places.Places.Single(p => p.MainText == pick));
                    Assert.Same(dropOff, Shown<RoadSideDropOffViewModel>());
                    Assert.True(WaitFor(() => dropOff.LocationText == pick));
                    Run(dropOff.ConfirmLocationCommand);
                    if (pick.StartsWith("Round Rock")) // about 18 miles from downtown Austin
                    {
                        var tooFar = Shown<RoadSideDropPNonHappyPathViewModel>();
                        Post(() => tooFar.OnOkCommand.Execute(null)); // change the drop-off
                        Assert.Same(dropOff, Shown<RoadSideDropOffViewModel>());
                    }
                }
                // Confirming the near drop-off leads on to the contact page.
                var contact = Shown<DriverContactInfoViewModel>();
                Assert.True(WaitFor(() => contact.PhoneNumber.Validations.Count > 0)); // Init has run
                Submit(contact, "(512) 555-0101");
                Shown<RoadSideConfirmDropViewModel>();
                var tow = BackEnd.BackEndServer.Store.RoadsideRequests.Last().Request;
                // The tow's service name, the ride-along flag and its single question key.
                Assert.Equal(("LDT", true, 48), (tow.Service.Name, tow.Service.RideAlong, tow.Service.ServiceQAndA.Key.Single()));
                // The drop-off coordinates are those of the near place picked.
                Assert.Equal(("30.247", "-97.77", "(512) 555-0101"), (tow.DropOffLocation.Latitude, tow.DropOffLocation.Longitude, tow.DropOffLocation.Phone));
            }
            finally
            {
                CancelOpenRequests();
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOut();
            }
        }

        // Encompass sends roadside requests to a partner's web page: the roadside page gets its
        // address from GetEncompassRoadsideUrl and opens it in ARSWebPageView. The brand is
        // process-wide, so this runs again in a test process of its own with this run's back end.
        [Fact]
        public void EncompassOpensThePartnersRoadsidePage()
        {
            const string encompass = "sylevel.lorsario.mobileapps.encompass";
            // The parent process takes this branch; the child has the bundle id set and runs the
            // body below.
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") != encompass)
            {
                // The app starts here before the child run, which is a dotnet test of this same
                // assembly filtered to this test's name.
                AppUnderTest.Start();
                var start = new ProcessStartInfo("dotnet", $"test \"{typeof(RoadsideTests).Assembly.Location}\" --filter FullyQualifiedName~{nameof(EncompassOpensThePartnersRoadsidePage)}");
                start.Environment["IOSHOST_BUNDLE_ID"] = encompass;
                using var run = Process.Start(start);
                // Gives the child 240000 ms (four minutes) to finish, and exit code 0 means its
                // run passed.
                Assert.True(run.WaitForExit(240000));
                Assert.Equal(0, run.ExitCode);
                // The parent stops here, so the body never runs under the default brand.
                return;
            }
            AppUnderTest.LogIn(AtLogin(), "rnguyen", "Harbor-Light-2026");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
            var dashboard = Shown<DashboardViewModel>();
            // The roadside page is opened from the dashboard's own command here.
            Run(dashboard.RoadSideCommand);
            var roadside = Shown<RoadSideViewModel>();
            Assert.True(WaitFor(() => roadside.DisplayRequestService));
            Run(roadside.OnRequestServiceCommand);
            var web = Shown<ARSWebPageViewModel>();
            Assert.True(WaitFor(() => web.WebViewSource != null));
            // Only the start of the address is compared, because the token at its end varies.
            Assert.StartsWith("https://roadside.example/request?policyNumber=4100018001&token=", web.WebViewSource);
        }
    }
}
