/*
 * Drives policy changes through the shared client library and through the app's view models, then
 * reads the back end's Store to see what was saved. Each test logs in through LibraryUnderTest to
 * get a service provider and creates an endorsement bundle. It edits the bundle through
 * IEndorsementService or the screen view models, then rates, validates and finishes it. Finished
 * changes persist in the Store, so a test reads the starting premium before it changes anything.
 * The first test also logs into the app host and opens the policy details page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;
using SyleVel.LorsaRio.Shared.Client.Features.Endorsements;
using Xunit;
using static BackEnd.BackEndServer;
using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests.SharedClient
{
    // Policy changes through the library: tvu's policy 4100022001 (quote 2200101) and rpatel's
    // 4100022002 (quote 2200201). Finished changes stay on those policies: assertions read first.
    [Collection("App")]
    public class EndorsementTests
    {
        [Fact]
        public async Task AChangeBuiltThroughTheServiceIsRatedByTheRuleAndFinishedIntoThePolicy()
        {
            // Each test gets its own service provider from a fresh login.
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            var endorsements = services.GetRequiredService<IEndorsementService>();
            // The premium is read before the change, so the expected totals are relative to it.
            var premium = Store.Policy(22001).Billing.TotalPremiumAmount.Value;
            // The returned bundle key identifies this change in every later call.
            BundleKey key = (await endorsements.CreateEndorsementAsync(2200101, new DateTime(2026, 12, 20))).Value;

            var added = await endorsements.AddVehicleAsync(new AddVehicleBundleRequest(key, 2200101) { Year = 2022, Make = "Mazda", Model = "CX-5", Category = "PPA", VehicleIdentificationNumber = "JM3KFBCM1N0000224" });
            // The new vehicle is taken as the last one in the bundle, and its unit number keys the
            // interest and coverage calls.
            var unit = added.Value.Bundle.Policy.Vehicles.Last().UnitNumber;
            Assert.True((await endorsements.AddDriverAsync(new AddDriverBundleRequest(key, 2200101) { FirstName = "Lan", LastName = "Nguyen", BirthDate = new DateTime(1990, 3, 3), Gender = "F" })).Successful);
            Assert.True((await endorsements.AddAdditionalInterestAsync(key, 2200101, unit, "LIEN", "Lone Star Bank", "1 Bank Way", "", "Austin", "TX", "78701")).Successful);
            // Renames the interest just added on that unit; the finished policy is checked for the
            // new name.
            Assert.True((await endorsements.ChangeAdditionalInterestAsync(key, 2200101, unit, "Lone Star Credit Union")).Successful);
            var coverage = new ApplyCoveragesBundleRequest { BundleKey = key, QuoteNumber = 2200101 };
            coverage.Coverages.Add(new EndorsementCoverageInfo { Name = "COLL", Limit = "500", VehicleKey = unit, Action = EndorsementCoverageAction.Add });
            Assert.True((await endorsements.ApplyCoveragesAsync(coverage)).Successful);
            var available = await endorsements.GetAvailableCoveragesAsync(new AvailableCoveragesBundleRequest(key));
            // The available coverages for the new unit include a RENT option with two limits.
            Assert.Contains(available.Value.Vehicles, v => v.UnitNumber == unit && v.AvailableCoverages.Any(c => c.Key == "RENT" && c.Limits.Count == 2));

            // The rule: a vehicle $300 and $40 a coverage, a driver $150.
            var total = (await endorsements.GetEndorsementRateChangeAsync(key, 2200101)).Value.Info.VehicleLineItems.Single(l => l.LineType == PolicyRateChangeInfo.LineItemType.Total);
            // One vehicle, one coverage and one driver give 300 + 40 + 150 = 490 on top of the
            // current term.
            Assert.Equal((premium, premium + 490), (total.CurrentTerm, total.ModifiedTerm));
            Assert.Contains("Add driver Lan Nguyen", (await endorsements.PreviewBundleAsync(key)).Messages);
            // Validation at the wrap-up stage finds nothing, and the finish below is then
            // accepted.
            Assert.Empty((await endorsements.ValidateBundleAsync(key, EvaluationContextOption.WrapUp)).Value.Value);
            // With IsCommit true, the finish writes the change into the policy, as the Store reads
            // below show.
            Assert.True((await endorsements.FinishBundleAsync(new FinishEndorsementBundleRequest(key) { IsCommit = true })).Successful);

            // The newest history entry is the change just finished.
            var history = (await endorsements.GetEndorsementHistoryAsync(new EndorsementHistoryBundleRequest(key))).Value.Last();
            Assert.Equal((490m, premium + 490), (history.ChangeInPremium, history.NewPremium));
            var policy = Store.Policy(22001).PolicyInfo;
            Assert.Equal("Lone Star Credit Union", policy.Vehicles.Single(v => v.UnitNumber == unit).AdditionalInterests.Single().Name);
            Assert.Contains(policy.Drivers, d => d.FirstName == "Lan");
            // A remove on the bundle after it is finished is expected to fail.
            Assert.False((await endorsements.RemoveVehicleAsync(new RemoveVehicleBundleRequest { BundleKey = key, QuoteNumber = 2200101, VehicleNumber = unit })).Successful);

            // The app's policy details show the change.
            var login = AtLogin();
            try
            {
                LogIn(login, "tvu", "Bright-Road-2022");
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                // Navigation is posted to the host's main loop rather than called from the test
                // thread.
                IosHost.Host.MainLoop.Post(() => Shell.Current.GoToAsync("PolicyDetailsView"));
                // WaitFor polls until the details page's view model lists the added vehicle by
                // year, make and model.
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is PolicyDetailsViewModel page && page.Vehicles?.Any(v => v.Name == "2022 Mazda CX-5") == true));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        [Fact]
        public async Task RemovingAVehicleAndADriverThroughTheScreensCommitsAtOnceAndJoinsTheHistory()
        {
            var services = await LibraryUnderTest.LoggedIn("rpatel", "Tall-Pine-2021");
            // Loads the policy data before the screen view models are initialized.
            await services.GetRequiredService<IServiceOrchestrator>().PopulatePolicyData();
            var premium = Store.Policy(22002).Billing.TotalPremiumAmount;
            var start = services.GetRequiredService<EndorsementViewModel>();
            await start.InitializeAsync();
            (start.RequestModel.EffectiveDate, start.RequestModel.Type) = (new DateTime(2026, 12, 20), EndorsementType.RemoveVehicle);
            // The later screens get no key from the test, so they depend on the endorsement
            // created here.
            Assert.True(await start.CreateEndorsementAsync());

            var vehicles = services.GetRequiredService<RemoveVehicleViewModel>();
            await vehicles.InitializeAsync();
            // Only the unit number is set; the screen is expected to find the vehicle from it.
            vehicles.RequestModel.RemoveVehicleRequestModel.Vehicles = new List<Vehicle> { new Vehicle { UnitNumber = 2 } };
            Assert.True(await vehicles.SubmitAsync());
            var drivers = services.GetRequiredService<RemoveDriverViewModel>();
            await drivers.InitializeAsync();
            drivers.RequestModel.RemoveDriverRequestModel.Drivers = new List<Driver> { new Driver { UnitNumber = 2 } };
            Assert.True(await drivers.SubmitAsync());
            var underwriting = services.GetRequiredService<EndorsementUnderwritingViewModel>();
            await underwriting.InitializeAsync();
            Assert.True(await underwriting.SubmitAsync());

            var rate = services.GetRequiredService<YourRateViewModel>();
            await rate.InitializeAsync();
            // The messages are joined into the failure text, so a refusal shows its reason.
            Assert.True(rate.HasRates, string.Join(" ", rate.Messages));
            // The removed vehicle's line drops to 0 in the modified term.
            Assert.Contains(rate.PolicyRates.VehicleLineItems, l => l.Description == "2012 Nissan Versa" && l.ModifiedTerm == 0);
            // OnSubmit commits the change here; there is no separate finish call.
            Assert.True(await rate.OnSubmit(), string.Join(" ", rate.Messages));

            var update = services.GetRequiredService<PolicyUpdateViewModel>();
            await update.InitializeAsync();
            // Both removals land in one history entry, joined by a semicolon.
            Assert.Equal("Remove vehicle 2012 Nissan Versa; Remove driver Anil Patel", update.endorsementHistory.Last().Description);
            var policy = Store.Policy(22002);
            // The vehicle stays on the policy marked as removed, while the driver is taken off the
            // list.
            Assert.True(policy.PolicyInfo.Vehicles.Single(v => v.UnitNumber == 2).IsRemoved);
            Assert.DoesNotContain(policy.PolicyInfo.Drivers, d => d.DriverNumber == 2);
            // Removing a vehicle takes 300 off the premium and removing a driver takes 150.
            Assert.Equal(premium - 300 - 150, policy.Billing.TotalPremiumAmount);
        }

        [Fact]
        public async Task TheStopRulesAndRefusalsOfAChangeReachTheCaller()
        {
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            await services.GetRequiredService<IServiceOrchestrator>().PopulatePolicyData();
            var endorsements = services.GetRequiredService<IEndorsementService>();
            // An unknown quote number is refused with a single message.
            Assert.Equal(new[] { "No policy has that quote number." }, (await endorsements.CreateEndorsementAsync(2299999, new DateTime(2026, 12, 20))).Messages);
            // An effective date beyond the policy term is refused.
            Assert.Equal(new[] { "The change must take effect within the policy term." }, (await endorsements.CreateEndorsementAsync(2200101, new DateTime(2027, 5, 1))).Messages);
            // One of the zip codes is under moratorium and the other is not.
            Assert.Equal((true, false), ((await endorsements.GetIsMoratoriumAsync("TX", "77550")).Value, (await endorsements.GetIsMoratoriumAsync("TX", "78704")).Value));

            var start = services.GetRequiredService<EndorsementViewModel>();
            await start.InitializeAsync();
            (start.RequestModel.EffectiveDate, start.RequestModel.Type) = (new DateTime(2026, 12, 21), EndorsementType.AddVehicle);
            Assert.True(await start.CreateEndorsementAsync());
            // The key comes from the view model and is used for direct service calls on the same
            // bundle.
            BundleKey key = start.RequestModel.BundleKey;
            // Driver 1 is the named insured and cannot be removed.
            Assert.Equal(new[] { "The named insured cannot be removed." }, (await endorsements.RemoveDriverAsync(new RemoveDriverBundleRequest { BundleKey = key, QuoteNumber = 2200101, DriverNumber = 1 })).Messages);

            var vehicle = services.GetRequiredService<AddVehicleViewModel>();
            await vehicle.InitializeAsync();
            var model = vehicle.RequestModel.AddVehicleRequestModel;
            (model.Page, model.Vin, model.VehicleYear, model.VehicleMake, model.VehicleModel, model.OwnershipStatus) = (AddVehicleViewModel.CurrentPage.AddVehicle, "5YJ3E1EA7KF00022", 2019, "Tesla", "Model 3", "FIN");
            Assert.False(await vehicle.SubmitAsync()); // A 16-character VIN is an error on the form: nothing is sent.
            // The bundle's policy is read directly to confirm nothing was added.
            Assert.DoesNotContain(Store.Bundles[key].Policy.Vehicles, v => v.Make == "Tesla");
            model.Vin = "5YJ3E1EA7KF000225";
            (model.LienHolderType, model.LienholderName, model.LienholderAddress, model.LienholderZip) = ("LIEN", "Capital Auto Finance", "5 Finance Rd", "75201");
            // AddManualLienholder captures the lienholder fields set above for the vehicle being
            // added.
            vehicle.AddManualLienholder();
            model.LienHolderType = "LS"; // A type chosen after the add does not change the lienholder already added.
            Assert.True(await vehicle.SubmitAsync());
            // VehicleKey holds the unit number of the vehicle that the submit added.
            var added = Store.Bundles[key].Policy.Vehicles.Single(v => v.UnitNumber == model.VehicleKey);
            Assert.Equal(("Capital Auto Finance", "LIEN"), (added.Interests.Single().Name, added.Interests.Single().Type));
            // The vehicle has one interest, so index 1 is refused and index 0 removes it.
            Assert.False((await endorsements.RemoveAdditionalInterestAsync(key, 2200101, added.UnitNumber, "LIEN", new List<int> { 1 })).Successful);
            Assert.True((await endorsements.RemoveAdditionalInterestAsync(key, 2200101, added.UnitNumber, "LIEN", new List<int> { 0 })).Successful);
            Assert.Empty(added.Interests);
            // A fresh AddVehicleViewModel is resolved for the history page of the vehicle just
            // added.
            var history = services.GetRequiredService<AddVehicleViewModel>();
            await history.InitializeAsync();
            (history.RequestModel.AddVehicleRequestModel.Page, history.RequestModel.AddVehicleRequestModel.HasSalvageTitle) = (AddVehicleViewModel.CurrentPage.VehicleHistory, true);
            Assert.True(await history.SubmitAsync());
            var young = new AddDriverBundleRequest(key, 2200101) { FirstName = "Kim", LastName = "Nguyen", BirthDate = new DateTime(2012, 1, 1) };
            // The service accepts a driver who is under 16 on the effective date; the stop comes
            // at the later screens.
            Assert.True((await endorsements.AddDriverAsync(young)).Successful);

            // A branded title and a driver under 16 stop the change at the underwriting screen and at the rate screen.
            var underwriting = services.GetRequiredService<EndorsementUnderwritingViewModel>();
            await underwriting.InitializeAsync();
            // The submit fails, and the messages list both stop rules, the driver's first.
            Assert.False(await underwriting.SubmitAsync());
            Assert.Equal(new[] { "Kim Nguyen is under 16 on the change's effective date.", "The 2019 Tesla Model 3 has a branded title and cannot be added online." }, underwriting.Messages);
            var rate = services.GetRequiredService<YourRateViewModel>();
            await rate.InitializeAsync();
            rate.RequestModel.YourRateRequestModel.IsMakingPaymentToday = false;
            Assert.False(await rate.OnSubmit());
            Assert.True(rate.HasValidationErrors);
            // The stopped change never reaches the policy.
            Assert.DoesNotContain(Store.Policy(22001).PolicyInfo.Vehicles, v => v.Make == "Tesla");

            // A lienholder the back end refuses (it has no name) fails the vehicle's submit.
            var refused = services.GetRequiredService<AddVehicleViewModel>();
            await refused.InitializeAsync();
            (refused.RequestModel.AddVehicleRequestModel.Page, refused.RequestModel.AddVehicleRequestModel.Vin, refused.RequestModel.AddVehicleRequestModel.LienholderName) = (AddVehicleViewModel.CurrentPage.AddVehicle, "5YJ3E1EA7KF000226", " ");
            // A name made of one space passes the form, so the submit reaches the back end.
            refused.AddManualLienholder();
            Assert.False(await refused.SubmitAsync());
            Assert.Equal(new[] { "An additional interest needs a name." }, refused.Messages);
        }

        [Fact]
        public async Task TheEndorsementBridgeLinksTheSignedInUserToTheChangeOnTheSelfServiceSite()
        {
            var services = await LibraryUnderTest.LoggedIn("tvu", "Bright-Road-2022");
            // The policy must be eligible before a bridge link is built.
            Assert.True((await services.GetRequiredService<IEndorsementBridgeService>().IsPolicyEligibleForEndorsements("4100022001")).Value);
            var bridge = services.GetRequiredService<IEndorsementBridgeViewModel>();
            // Initialize takes the change type before the request model is filled in.
            bridge.Initialize(EndorsementType.AddDriver);
            (bridge.RequestModel.EffectiveDate, bridge.RequestModel.IsQuoteOnly) = (new DateTime(2026, 12, 22), false);
            // GetUrlAsync takes the policy id and sets BridgeUrl when it succeeds.
            Assert.True(await bridge.GetUrlAsync(22001));
            // The URL starts with the Store's self-service site address and has the policy id as
            // its first query value.
            Assert.StartsWith($"{Store.Sites["SelfService"]}?policyId=22001&", bridge.BridgeUrl);
        }
    }
}
