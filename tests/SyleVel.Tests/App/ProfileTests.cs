/*
 * Drives the running app through the profile, contact-preferences and go-paperless pages of one
 * seeded policy, and checks what the view models show against the record in the back end's store.
 * Each test gets the live record through Taylor, which starts the app first. It then logs in and
 * reaches the menu through Menu, runs every UI action on the app's main loop through Post, and
 * polls with WaitFor. Edits go through EditOnTheSelfServiceSite, which plays the web sheet's part
 * by calling the profile service directly and then returning through the captured callback. Each
 * finally block puts the record back and logs out, because the tests of the "App" collection share
 * one app and one store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactPreferences;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.GoPaperless;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Profile;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Profile;
using SyleVel.Tests.SharedClient;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // ktaylor (BelmeTo, policy 4100020001, id 20001): profile and contact preferences, changed on the
    // self-service site that their Edit opens in the web sheet, and go paperless from the menu.
    [Collection("App")]
    public class ProfileTests
    {
        /// <summary>
        /// Start has to run before the store is read, because the store belongs to the back end
        /// that the app start brings up. The record returned is the live one, so tests change it in
        /// place and restore it themselves.
        /// </summary>
        private static BackEnd.PolicyRecord Taylor()
        {
            Start();
            return BackEnd.BackEndServer.Store.Policy(20001);
        }

        /// <summary>
        /// Logs in, waits for the dashboard, then routes to the menu tab. It waits until MenuItems
        /// holds the wanted entry (the tuple's Item3), because the items load asynchronously and a
        /// tap before then would find no entry.
        /// </summary>
        private static HamburgerMenuViewModel Menu(MenuPageTypes entry)
        {
            LogIn(AtLogin(), "ktaylor", "Quiet-Lake-2026");
            Shown<DashboardViewModel>();
            Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
            var menu = Shown<HamburgerMenuViewModel>();
            Assert.True(WaitFor(() => menu.MenuItems?.Any(item => item.Item3 == entry) == true));
            return menu;
        }

        /// <summary>
        /// The number is plain digits; the pages show it formatted, for example 5125550177 becomes
        /// (512) 555-0177.
        /// </summary>
        private static PhoneNumberModel Phone(string number, string type, int priority) =>
            new() { Number = number, Type = type, Priority = priority, UnitTypeCode = "Policy", AllowServiceCalls = true };

        // Edit: the app's popup, then the self-service site in the web sheet with a bridge link; the site
        // changes the policy through the API and sends the browser back to the app's callback.
        private static void EditOnTheSelfServiceSite(Action<Command> tapEdit, Func<IProfileService, Task> site)
        {
            // Counts the URLs opened so far, so that Skip(opened) later isolates the links this
            // edit opens; Single then fails if there are none or more than one.
            var opened = IosHost.Host.Opened.Count;
            // The lambdas callers pass ignore the Command argument, so null is enough.
            Post(() => tapEdit(null));
            // Edit first raises a generic popup; the test waits until it is on top of the Mopups
            // stack.
            Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
            var popup = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
            // Accepting the popup is what opens the web sheet. The ReactiveCommand's Execute does
            // nothing until it is subscribed.
            Post(() => popup.AcceptButtonCommand.Execute().Subscribe());
            // A non-null callback is the sign that the sheet is open.
            Assert.True(WaitFor(() => IosHost.Host.WebSheetCallback != null));
            Assert.Contains("policyId=20001", IosHost.Host.Opened.Skip(opened).Single());
            // The callback is kept so that it can be handed back as the site's redirect would do.
            var callback = IosHost.Host.WebSheetCallback;
            // Wait blocks until the update has reached the store, so the app reloads after the
            // change and not before it.
            site(LibraryUnderTest.Services().GetRequiredService<IProfileService>()).Wait();
            // Returning through the callback closes the sheet and lets the page reload its data.
            IosHost.Host.ReturnFromWebSheet(callback);
        }

        [Fact]
        public void ProfileShowsTheInsuredAndReadsBackAPhoneChangedOnTheSelfServiceSite()
        {
            // phones is the store's live list, and before is a copy of it, so the finally block
            // can restore the contents.
            var phones = Taylor().PolicyInfo.ContactInformation.PhoneNumbers;
            var before = phones.ToList();
            try
            {
                var menu = Menu(MenuPageTypes.Profile);
                Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.Profile));
                var profile = Shown<UserProfileViewModel>();
                // Waits for the page's load to fill Phone before the other fields are read.
                Assert.True(WaitFor(() => profile.Phone != null));
                Assert.Equal(("Kate", "Taylor", "kate.taylor@example.com"), (profile.FirstName, profile.LastName, profile.EmailAddress));
                // The profile page breaks the address over two lines with CRLF, whereas contact
                // preferences joins it with a comma.
                Assert.Equal("48 Barton Springs Rd\r\nAustin, TX 78704", profile.Address);
                Assert.Equal("(512) 555-0120", profile.Phone);

                // The site replaces the phones with one mobile number, and the page is expected to
                // follow it after the sheet closes.
                EditOnTheSelfServiceSite(_ => profile.EditProfileTapped.Execute(null),
                    site => site.UpdatePolicyPhoneNumbersAsync(20001, new List<PhoneNumberModel> { Phone("5125550177", "Mobile", 1) }));
                // The second argument is the message shown when the wait fails, here the phone the
                // page actually holds.
                Assert.True(WaitFor(() => profile.Phone == "(512) 555-0177"), profile.Phone);
            }
            finally
            {
                // Clear and AddRange restore the same list object, so the record keeps its
                // reference to it.
                phones.Clear();
                phones.AddRange(before);
                // Logs out even after a failure, so the next test in the collection starts at the
                // login page.
                LogOutFromTheMenu();
            }
        }

        // A second phone added on the site shows after the sheet closes; closing the sheet with Cancel
        // reloads the same contact data.
        [Fact]
        public void ContactPreferencesShowAPhoneAddedOnTheSelfServiceSiteAndKeepTheirDataOnCancel()
        {
            var phones = Taylor().PolicyInfo.ContactInformation.PhoneNumbers;
            var before = phones.ToList();
            try
            {
                var menu = Menu(MenuPageTypes.ContactPreferences);
                Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.ContactPreferences));
                var preferences = Shown<ContactPreferencesViewModel>();
                Assert.True(WaitFor(() => preferences.PhoneFirst != null));
                Assert.Equal(("Kate", "kate.taylor@example.com", "48 Barton Springs Rd, Austin, TX 78704"), (preferences.FirstName, preferences.EmailAddress, preferences.Address));
                Assert.Equal(("(512) 555-0120", "Mobile"), (preferences.PhoneFirst, preferences.PhoneFirstType));
                // Only one phone is seeded, so the second slot is empty before the edit.
                Assert.Null(preferences.PhoneSecond);

                EditOnTheSelfServiceSite(_ => preferences.OnEditCommand.Execute(null),
                    site => site.UpdatePolicyPhoneNumbersAsync(20001, new List<PhoneNumberModel> { Phone("5125550188", "Work", 2) }));
                Assert.True(WaitFor(() => preferences.PhoneSecond == "(512) 555-0188"), preferences.PhoneSecond);
                Assert.Equal(("(512) 555-0120", "Work"), (preferences.PhoneFirst, preferences.PhoneSecondType));

                // A second edit with no change on the site. ReturnFromWebSheet(null) below closes
                // the sheet without a callback, as Cancel does.
                Post(() => preferences.OnEditCommand.Execute(null));
                Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
                Post(() => ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.WebSheetCallback != null));
                IosHost.Host.ReturnFromWebSheet(null);
                // Both fields are checked so that a reload which blanks the data fails.
                Assert.True(WaitFor(() => preferences.PhoneSecond == "(512) 555-0188" && preferences.EmailAddress != null));
            }
            finally
            {
                phones.Clear();
                phones.AddRange(before);
                LogOutFromTheMenu();
            }
        }

        // Go paperless from the menu: without the acknowledgement, or without an e-mail address, the page
        // refuses; with both the policy is enrolled and confirmed, and the menu no longer offers it.
        [Fact]
        public void GoPaperlessRefusesAnIncompleteFormThenEnrollsThePolicy()
        {
            // The record is kept so that the finally block can reset the delivery method and the
            // eligibility flag that enrolling changes.
            var policy = Taylor();
            try
            {
                var menu = Menu(MenuPageTypes.GoPaperless);
                Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.GoPaperless));
                var paperless = Shown<GoPaperlessViewModel>();
                Assert.True(WaitFor(() => paperless.EmailAddress.Validations.Count > 0)); // Init has run
                Assert.Equal("kate.taylor@example.com", paperless.EmailAddress.Value);

                // The first submit goes without the acknowledgement, so only that field is
                // expected to turn invalid.
                Post(() => paperless.SubmitCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !paperless.Acknowledgement.IsValid));
                // All three steps run in one Post, so they happen in order on the main loop before
                // the next check.
                Post(() =>
                {
                    paperless.Acknowledgement.Value = true;
                    paperless.EmailAddress.Value = "";
                    paperless.SubmitCommand.Execute().Subscribe();
                });
                Assert.True(WaitFor(() => !paperless.EmailAddress.IsValid));
                Assert.True(paperless.Acknowledgement.IsValid);
                // The delivery method is still Mail, which shows that the refused submits sent
                // nothing to the back end.
                Assert.Equal("Mail", policy.PolicyInfo.SubData.DocumentDeliveryMethod);

                Post(() =>
                {
                    paperless.EmailAddress.Value = "kate.taylor@example.com";
                    paperless.SubmitCommand.Execute().Subscribe();
                });
                // Polls the store: enrolling sets the method to Email and clears the eligibility
                // flag.
                Assert.True(WaitFor(() => policy.PolicyInfo.SubData.DocumentDeliveryMethod == "Email"));
                Assert.False(policy.PolicyInfo.SubData.IsEligibleForEnrollGopaperless);
                // After enrolling, the app returns to the menu, and the menu's items are rebuilt
                // without the go-paperless entry.
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is HamburgerMenuViewModel));
                Assert.True(WaitFor(() => menu.MenuItems?.Any(item => item.Item3 == MenuPageTypes.GoPaperless) == false));
            }
            finally
            {
                // Restores both fields so that the menu offers go paperless again to later tests.
                policy.PolicyInfo.SubData.DocumentDeliveryMethod = "Mail";
                policy.PolicyInfo.SubData.IsEligibleForEnrollGopaperless = true;
                LogOutFromTheMenu();
            }
        }
    }
}
