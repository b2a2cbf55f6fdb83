/*
 * Drives the shared client library as a signed-in caller against the back end, and checks the
 * results both from the library's answers and by reading the back end's store directly through
 * Store. Each test builds a fresh service provider and signs in through LibraryUnderTest.LoggedIn.
 * The store is shared by the whole "App" collection, so tests that change a store value put it
 * back in a finally block, and the notes check reads only the last entries. The last test builds
 * providers whose base address has nothing behind it, to see how a failed call reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Endorsements;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Household.Profile;
using SyleVel.LorsaRio.Shared.Client.Features.Notifications;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Profile;
using SyleVel.LorsaRio.Shared.Client.Features.Tracking;
using Xunit;
using static BackEnd.BackEndServer;

namespace SyleVel.Tests.SharedClient
{
    // Household (hreed, policy 22003), profile, notifications and tracking (tvu, policy 22001)
    // through the library, and what a caller gets when the back end refuses.
    [Collection("App")]
    public class HouseholdAndProfileTests
    {
        [Fact]
        public async Task AHouseholdPolicysDocumentsBillsMailNoticeContactDataAndPaperlessChoiceGoThroughTheLibrary()
        {
            // LoggedIn asserts that the log-in succeeded, so a failure at this point comes from
            // the credentials or the back end rather than from the household calls that follow.
            var services = await LibraryUnderTest.LoggedIn("hreed", "Quiet-Lake-2020");
            // Loads the signed-in user's policy data before the default policy is asked for; both
            // household tests also call this before the profile view model is initialised.
            await services.GetRequiredService<IServiceOrchestrator>().PopulatePolicyData();
            var household = services.GetRequiredService<IHouseholdService>();
            var policy = await services.GetRequiredService<IServiceOrchestrator>().GetDefaultPolicyAsync();
            // The sequence comparison checks LibraryIndex values in order, so a change in the
            // order the back end lists the documents fails here.
            Assert.Equal(new[] { "22031", "22032" }, (await household.GetPolicySummaryDocumentsAsync(policy)).Items.Select(d => d.LibraryIndex));
            // Single() also asserts that exactly one mortgage bill structure comes back for the
            // policy.
            var bill = (await household.GetMortgageBillStructures(22003)).Value.MortgageBillStructures.Single();
            Assert.Equal(("Lone Star Mortgage", 1840m), (bill.MortgageCompanyName, bill.AmountDue.Value));
            Assert.True((await household.UndeliverableMailNotification("4100022003", "01")).Value.HasUndeliverableMailNotification);
            // The CorrelationId returned by the update must show up among the undeliverable-mail
            // actions the store recorded for policy 22003.
            var action = (await household.UndeliverableMailNotificationUpdate("4100022003", "01")).Value.CorrelationId;
            Assert.Contains(action, Store.Policy(22003).UndeliverableMail.Actions);

            var profile = services.GetRequiredService<IHOProfileViewModel>();
            await profile.InitializeAsync();
            // InitializeAsync fills the request models from the policy, so this mailing address is
            // the one in the store before any change.
            Assert.Equal("PO Box 2203", profile.MailingAddressRequestModel.Address1);
            (profile.MailingAddressRequestModel.Address1, profile.MailingAddressRequestModel.Zip) = ("45 Lakeview Dr", "78664");
            profile.EmailAddressRequestModel.EmailAddress = "helen@brooks.example";
            (profile.Phone2.Number, profile.Phone2.Type) = ("5125552213", "Cell");
            // Messages is joined into the failure text so that a refused submit shows the reasons
            // given.
            Assert.True(await profile.SubmitAsync(), string.Join(" ", profile.Messages));
            // After a successful submit, the current email and the second phone hold the values
            // just sent.
            Assert.Equal(("helen@brooks.example", "5125552213"), (profile.EmailAddressRequestModel.CurrentEmailAddress, profile.Phone2.Number));
            Assert.Equal("45 Lakeview Dr", Store.Policy(22003).PolicyInfo.ContactInformation.MailingAddress.Address);
            // The notification was true before the update and the address change above, and now
            // reads false.
            Assert.False((await household.UndeliverableMailNotification("4100022003", "01")).Value.HasUndeliverableMailNotification);

            // Enrolment and its confirmation are two separate calls, made in this order.
            Assert.True((await household.EnrollPaperlessAsync(false, 0, false, true, DateTime.Today, "Web", 22003, "hreed")).Successful);
            Assert.True((await household.ConfirmPaperlessEnrollmentAsync(0, "Paperless", 22003, "Confirmed")).Successful);
            // After the confirmation, the store's delivery method reads Email.
            Assert.Equal("Email", Store.Policy(22003).PolicyInfo.SubData.DocumentDeliveryMethod);
            // The same confirmation sent a second time is refused.
            Assert.False((await household.ConfirmPaperlessEnrollmentAsync(0, "Paperless", 22003, "Confirmed")).Successful);
        }

        [Fact]
        public async Task SubmittingTheHouseholdContactInfoKeepsTheMarketingOptOut()
        {
            var services = await LibraryUnderTest.LoggedIn("hreed", "Quiet-Lake-2020");
            // The flag is set in the shared store before the policy data is loaded, so the profile
            // starts from an opted-out policy; the finally block resets it for the other tests in
            // the collection.
            Store.Policy(22003).PolicyInfo.SubData.MarketingOptOut = true;
            try
            {
                await services.GetRequiredService<IServiceOrchestrator>().PopulatePolicyData();
                var profile = services.GetRequiredService<IHOProfileViewModel>();
                await profile.InitializeAsync();
                // With the stored opt-out set, the view model shows no marketing consent.
                Assert.False(profile.MarketingConsent);
                Assert.True(await profile.SubmitAsync(), string.Join(" ", profile.Messages));
                // Submitting without touching the consent must leave the stored opt-out set rather
                // than clear it.
                Assert.True(Store.Policy(22003).PolicyInfo.SubData.MarketingOptOut);
            }
            finally
            {
                Store.Policy(22003).PolicyInfo.SubData.MarketingOptOut = false;
            }
        }

        [Fact]
        public async Task ProfileChoicesAreKeptAndReadBackAndEachChangedTextCampaignLeavesANote()
        {
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            var profile = services.GetRequiredService<IProfileService>();
            // The driver updates take the signed-in user; it is read from session state under the
            // key "User", where the log-in left it.
            var user = await services.GetRequiredService<StateManagerContainer>().Session.GetAsync<AuthenticatedUserModel>("User");
            // Both answers are read into one tuple: callouts are allowed for 22001 and refused for
            // 900.
            Assert.Equal((true, false), ((await profile.GetAllowAutomatedCalloutsAsync(22001)).Value, (await profile.GetAllowAutomatedCalloutsAsync(900)).Value));

            // UnitId 1 ties the phone to the first driver, and the read-back below checks both the
            // number and the unit.
            var driverPhone = new PhoneNumberModel { Number = "5125552299", Type = "Cell", UnitId = 1, Priority = 3 };
            Assert.True((await profile.UpdateDriverPhoneNumbersAsync(22001, user, new List<PhoneNumberModel> { driverPhone })).Successful);
            Assert.Contains((await profile.GetPhoneNumbersAsync(22001)).Items, p => p.Number == "5125552299" && p.UnitId == 1);
            var driver = new DriverModel { UnitNumber = 1, FirstName = "Tam", EmailAddress = new() { Email = "tam@work.example", EmailType = "Work" } };
            Assert.True((await profile.UpdateDriverEmailAddressesAsync(22001, user, new List<DriverModel> { driver })).Successful);
            Assert.True((await profile.UpdateMarketingOptOutAsync(22001, 0, "tvu", true)).Successful);
            Assert.True((await profile.UpdateOutBoundOptOutAsync(22001, 0, "tvu", false)).Successful);
            var info = Store.Policy(22001).PolicyInfo;
            // The store keeps MarketingOptOut as a bool but the outbound choice as the text
            // "False" in OutBoundCallsOptIn.
            Assert.Equal(("tam@work.example", true, "False"), (info.Drivers.Single(d => d.DriverNumber == 1).EmailAddress.Email, info.SubData.MarketingOptOut, info.SubData.OutBoundCallsOptIn));

            // The whole list that was read is saved back, with only this phone's campaigns
            // replaced by the single value 2.
            var texts = (await profile.GetTextCampaignPreferencesAsync(22001)).Items.ToList();
            var phone = texts.Single(t => t.Number == "5125552201");
            phone.Campaigns = new List<int> { 2 };
            Assert.True((await profile.SaveTextCampaignPreferenceAsync(22001, texts)).Successful);
            Assert.Equal(new[] { 2 }, (await profile.GetTextCampaignPreferencesAsync(22001)).Items.Single(t => t.Number == "5125552201").Campaigns);
            // The notes are sent after the save, with the same list; the two notes expected record
            // one option turned on and one turned off for that phone, in that order.
            await profile.SendTextCampaignPolicyNotesAsync(22001, 2200101, 0, texts);
            // TakeLast(2) skips notes that earlier tests already left on the policy in the shared
            // store.
            Assert.Equal(new[]
            {
                "NonEndorsement Change by Insured - Phone 5125552201 Esignature Text Option - Value was: Esignature Text = No - Value changed to: Esignature Text = Yes",
                "NonEndorsement Change by Insured - Phone 5125552201 Billing Text Option - Value was: Billing Text = Yes - Value changed to: Billing Text = No"
            }, Store.Policy(22001).Notes.Select(n => n.Note).TakeLast(2));
        }

        [Fact]
        public async Task ThePoliciesNotificationsComeBackThroughTheLibrary()
        {
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            var notifications = await services.GetRequiredService<INotificationsService>().GetNotificationsAsync("4100022001", 22001, "");
            // The two notifications are compared in order; the payment one comes first, and its
            // message carries the amount formatted as currency.
            Assert.Equal(new[] { NotificationTypeEnum.Payment, NotificationTypeEnum.Paperless }, notifications.Items.Select(n => n.Type));
            Assert.Contains("$150.00", notifications.Items[0].Message);
        }

        [Fact]
        public async Task ALocationIsSavedWithItsEventOnlyOnAPolicyThatExists()
        {
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            var tracking = services.GetRequiredService<ITrackingService>();
            var location = new GeoLocationModel { IPAddress = "127.0.0.1", Country = "US", State = "TX", City = "Austin" };
            // The location's fields become attributes of the policy's last marketing-info entry,
            // in field order, followed by the event name.
            Assert.True((await tracking.SaveGeoLocationAsync(22001, 1, location, "Login")).Successful);
            Assert.Equal(new[] { "IPAddress=127.0.0.1", "Country=US", "State=TX", "City=Austin", "Event=Login" },
                Store.Policy(22001).MarketingInfo.Last().Attributes.Select(a => $"{a.Data}={a.Value}"));
            // Policy 22999 is not in the store, so the same call fails.
            Assert.False((await tracking.SaveGeoLocationAsync(22999, 1, location, "Login")).Successful);
        }

        [Fact]
        public async Task WhenTheBackEndRefusesOrCannotBeReachedTheCallerGetsAFailedResponse()
        {
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            var refused = await services.GetRequiredService<IEndorsementService>().GetBundleAsync("no-such-bundle");
            // A bundle the back end does not know comes back as a failed response carrying only
            // the library's generic error text.
            Assert.Equal((false, SharedStrings.Get("Error:Generic")), (refused.Successful, refused.Messages.Single()));

            // Nothing listens on 5081: Refit hands the wrapper an answer without content, not an exception.
            var settings = new Dictionary<string, string> { ["ApiClient.ILorsaRioClient:BaseAddress"] = "http://127.0.0.1:5081/" };
            // This provider neither signs in nor starts the back end; the call fails with the same
            // generic text as a refusal.
            var unreachable = await Library(settings).GetRequiredService<INotificationsService>().GetNotificationsAsync("4100022001", 22001, "");
            Assert.Equal((false, SharedStrings.Get("Error:Generic")), (unreachable.Successful, unreachable.Messages.Single()));
            var profile = Library(settings).GetRequiredService<IProfileService>();
            // Each list holds one cleared entry (an empty value with the original set) and one new
            // entry; with nothing listening, both updates report failure instead of throwing.
            var phones = new List<PhoneNumberModel> { new() { Number = "", OriginalNumber = "5125552201" }, new() { Number = "5125552299", Type = "Cell" } };
            Assert.False((await profile.UpdateDriverPhoneNumbersAsync(22001, new AuthenticatedUserModel(), phones)).Successful);
            var drivers = new List<DriverModel> { new() { UnitNumber = 1, OriginalEmailAddress = new() { Email = "tam@example.com" } }, new() { UnitNumber = 2, EmailAddress = new() { Email = "kim@example.com" } } };
            Assert.False((await profile.UpdateDriverEmailAddressesAsync(22001, new AuthenticatedUserModel(), drivers)).Successful);
        }

        /// <summary>
        /// Builds a provider the same way LibraryUnderTest.Services does, but from the given
        /// settings and without starting the back end or logging in.
        /// </summary>
        private static IServiceProvider Library(Dictionary<string, string> settings)
        {
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
            var services = new ServiceCollection().AddLogging().AddLorsaRioApiClient(configuration);
            services.AddFeatureManagement(configuration);
            services.AddStateManagement<InMemoryStateManager, InMemoryStateManager>();
            return services.BuildServiceProvider();
        }
    }
}
