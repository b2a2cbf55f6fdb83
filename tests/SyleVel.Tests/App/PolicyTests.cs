/*
 * Drives the running app's policy pages and checks what they show against seeded policies and
 * against the back end's store. Tests log in, open the Policies tab through Shell, wait until the
 * details view model has loaded, and then follow its commands to the coverage, discount, product,
 * vehicle and property pages, coming back through the tab's route where a test visits more than
 * one. Every test logs out in a finally, so the next test starts at the login page. The last test
 * reruns itself in a child test process with a different bundle id in the environment, and passes
 * if that run exits with code 0.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.AdditionalProducts;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.CancelledPolicy;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Coverages;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Discounts;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Properties;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Vehicles;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using Xunit;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // The policy pages, from the "Policies" tab, for the seed's jsmith (4100000001), tnguyen
    // (4100013001: a renewal term, two vehicles, discounts, ancillary products), hbrooks (4100013003:
    // a package policy with two properties) and the cancelled policies of dcole and pshaw.
    [Collection("App")]
    public class PolicyTests
    {
        /// <summary>
        /// Waits for the dashboard route; the login page's alert message is the failure text, so a
        /// refused login shows its reason.
        /// </summary>
        private static void ToDashboard(string user, string password)
        {
            var login = AtLogin();
            LogIn(login, user, password);
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"), login.AlertMessage);
        }

        /// <summary>Logs in and taps the "Policies" tab; waits for the policy's details.</summary>
        private static PolicyDetailsViewModel OpenPolicies(string user, string password, string policyNumber)
        {
            ToDashboard(user, password);
            // Opening the tab by its route stands for tapping the Policies tab.
            Post(() => Shell.Current.GoToAsync("//PolicyDetailsView"));
            var details = Shown<PolicyDetailsViewModel>();
            // The details count as loaded only when the number, shown with a leading #, matches,
            // the page state is back at None and the coverage title and discount count are in; a
            // package policy must also have its tile list, while other policies skip that wait.
            Assert.True(WaitFor(() => details.PolicyNumber == "#" + policyNumber && details.PageState == LayoutState.None
                                      && details.CoverageDetailsTitle is not null && details.NumberOfDiscounts is not null
                                      && (!details.IsPackagePolicy || details.PolicyPackageDetailList is not null)));
            return details;
        }

        private static void BackToPolicies()
        {
            // Going to the tab's route returns from a pushed page to the details page.
            Post(() => Shell.Current.GoToAsync("//PolicyDetailsView"));
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//PolicyDetailsView"));
        }

        [Fact]
        public void PolicyDetailsShowTheTermVehiclesDriversDocumentsAndInstallments()
        {
            try
            {
                var details = OpenPolicies("jsmith", "Sunny-Day-2024", "4100000001");
                // The record is looked up here by its numeric id, not by policy number.
                var record = BackEnd.BackEndServer.Store.Policy(5001);
                Assert.Equal("Auto Policy", details.HeaderTitle);
                Assert.Equal("09/01/2026 - 03/01/2027", details.FriendlyDateRange);
                Assert.Equal("6 months", details.Term);
                Assert.Equal(record.Billing.TotalPremiumAmount, details.TotalPremiumAmount);
                Assert.True(details.HasVehicles);
                Assert.Equal("1 Vehicle", details.VehicleAmountString);
                var camry = Assert.Single(details.IndexedVehicles);
                Assert.Equal("2021 Toyota Camry", camry.Name);
                Assert.EndsWith("000001", camry.Model.VehicleIdentificationNumber);
                Assert.Equal(new[] { "John Smith", "Ann Smith" }, details.IndexedDrivers.Select(d => d.Model.FullName));
                // Contract documents are left out of the count the page shows.
                Assert.Equal($"{record.Documents.Count(d => d.FileType != "Contract")} documents available", details.DocumentsCountText);
                Assert.Equal(2, details.NumberOfDiscounts);
                Assert.True(details.IsIdCardAvailable);
                Assert.False(details.ShowPolicyDropDownMenu); // no renewal term
                // The payment schedule arrives after the details, so it is waited for on its own.
                Assert.True(WaitFor(() => details.IsPaymentScheduleAvailable));
                // Only installments invoiced after now are shown, in schedule order; a schedule
                // entry with no amount is expected as 0.
                Assert.Equal(record.Schedule.Where(s => s.PremInvDate > DateTime.UtcNow).Select(s => s.PremInvAmt ?? 0), details.Installments.Select(i => i.InvoiceAmount));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // The term picker lists the current and the renewal term; picking one shows its dates and premium.
        [Fact]
        public void TheTermSwitchShowsTheRenewalTermAndBack()
        {
            try
            {
                var details = OpenPolicies("tnguyen", "Maple-Leaf-2026", "4100013001");
                Assert.True(details.ShowPolicyDropDownMenu);
                // The picker offers the current term first and the renewal term second.
                Assert.Equal(new[] { 13001, 13002 }, details.SelectablePolicies.Select(p => p.PolicyId));
                Assert.Equal(980.00m, details.TotalPremiumAmount);

                // Picking the second entry switches the page to the renewal term.
                Post(() => details.RadioButtonSelectedCommand.Execute(details.SelectablePolicies[1]).Subscribe());
                Assert.True(WaitFor(() => details.FriendlyDateRange == "04/01/2027 - 10/01/2027" && details.TotalPremiumAmount == 1015.00m),
                    $"{details.FriendlyDateRange} {details.TotalPremiumAmount}");
                // The selected term must be the same object as the renewal term, not an equal
                // copy.
                Assert.Same(details.RenewalTerm, details.SelectedPolicyTerm);

                // Picking the first entry must bring the current term's dates and premium back.
                Post(() => details.RadioButtonSelectedCommand.Execute(details.SelectablePolicies[0]).Subscribe());
                Assert.True(WaitFor(() => details.FriendlyDateRange == "10/01/2026 - 04/01/2027" && details.TotalPremiumAmount == 980.00m),
                    $"{details.FriendlyDateRange} {details.TotalPremiumAmount}");
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // Coverages: per vehicle, the policy's liability limits and the vehicle's deductibles; the
        // disclaimer behind the page's "More"; the umbrella coverage and the vehicles it covers.
        [Fact]
        public void CoveragesShowLimitsAndDeductiblesPerVehicleTheDisclaimerAndTheUmbrella()
        {
            try
            {
                var details = OpenPolicies("tnguyen", "Maple-Leaf-2026", "4100013001");
                Post(() => details.PolicyCoveragesCommand.Execute().Subscribe());
                var coverages = Shown<PolicyCoverageViewModel>();
                Assert.True(WaitFor(() => coverages.Vehicles?.Count == 2));
                Assert.Equal(new[] { "2022 Honda CR-V", "2020 Ford F-150" }, coverages.Vehicles.Select(v => v.Name));
                // ToDictionary throws on a repeated key, so this also requires each coverage name
                // to appear once per vehicle.
                var crv = coverages.Vehicles[0].Coverages.ToDictionary(c => c.FriendlyName, c => c.FriendlyValue);
                Assert.Equal("$50,000 / $100,000", crv["Bodily Injury Liability"]);
                Assert.Equal("$500 Deductible", crv["Collision Deductible"]);
                Assert.Equal("$250 Deductible", crv["Comprehensive Deductible"]);
                Assert.Equal("$30 per day / $900 maximum", crv["Rental Reimbursement"]);
                Assert.Equal("No", crv["Towing"]);
                var f150 = coverages.Vehicles[1].Coverages.ToDictionary(c => c.FriendlyName, c => c.FriendlyValue);
                Assert.Equal("$1,000 Deductible", f150["Collision Deductible"]);
                Assert.Equal("No", f150["Rental"]);

                // The disclaimer control is found in the page's visual tree, and its More command
                // opens the full text.
                var disclaimer = ((ContentPage)IosHost.Host.CurrentPage).GetVisualTreeDescendants().OfType<CoverageDisclaimerControl>().First();
                Post(() => disclaimer.MoreCommand.Execute().Subscribe());
                var text = Shown<CoverageDisclaimerViewModel>();
                Assert.StartsWith("The information presented in this App is not a declarations page", text.DisclaimerPt1);

                // Returning to the tab must show the details view model already loaded, which the
                // next line checks by reference.
                BackToPolicies();
                Assert.Same(details, Shown<PolicyDetailsViewModel>());
                Post(() => details.OnUmbrellaCoverageCommand.Execute().Subscribe());
                var umbrella = Shown<OtherCoveragesViewModel>();
                Assert.True(WaitFor(() => umbrella.Coverages is not null));
                var section = Assert.Single(umbrella.Coverages);
                Assert.Equal("Umbrella Coverage", section.CoverageTitle);
                // Trim drops spaces around the limit that the section title carries.
                Assert.Equal("$1,000,000", section.LimitTitle.Trim());
                // The umbrella section lists just one vehicle, labelled with its place on the
                // policy.
                Assert.Equal("Vehicle 1: 2022 Honda CR-V", Assert.Single(section.Vehicles).VehiclesTitle);
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // The discounts of the policy, its drivers and its vehicles, each code once, by description.
        [Fact]
        public void DiscountsListThePolicysDriversAndVehiclesDiscountsOnce()
        {
            try
            {
                var details = OpenPolicies("tnguyen", "Maple-Leaf-2026", "4100013001");
                // The details page counts four discounts across policy, drivers and vehicles.
                Assert.Equal(4, details.NumberOfDiscounts);
                Post(() => details.ViewDiscountsCommand.Execute().Subscribe());
                var discounts = Shown<PolicyDiscountViewModel>();
                Assert.True(WaitFor(() => discounts.Discounts is not null));
                // The descriptions are expected in this exact order, which is alphabetical.
                Assert.Equal(new[] { "Anti-Theft Device", "Automatic Payments", "Defensive Driving Course", "Multi-Car" },
                    discounts.Discounts.Select(d => d.Description));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        [Fact]
        public void AdditionalProductsShowThePolicysAncillaryProducts()
        {
            try
            {
                var details = OpenPolicies("tnguyen", "Maple-Leaf-2026", "4100013001");
                Post(() => details.AdditionalProductsCommand.Execute().Subscribe());
                var products = Shown<AdditionalProductsDetailViewModel>();
                // The wait ends once both ancillary products have loaded.
                Assert.True(WaitFor(() => products.AdditionalCoverages?.Count == 2));
                Assert.Equal("4100013001", products.Policy.PolicyNumber);
                // Each product is checked as its name and limit joined by a colon.
                Assert.Equal(new[] { "Roadside Assistance: Premier", "Trip Interruption: $500 per trip" },
                    products.AdditionalCoverages.Select(c => $"{c.FriendlyName}: {c.Limit}"));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // A package policy: its tiles, the vehicle details behind "Vehicles", the properties behind
        // "Properties" and a property's core and optional coverages.
        [Fact]
        public void PackagePolicyShowsVehiclesPropertiesAndPropertyCoverages()
        {
            try
            {
                var details = OpenPolicies("hbrooks", "Stone-Bridge-2026", "4100013003");
                // The tiles come in this order: properties, vehicles, drivers; each is shown as
                // its title and count, with the unit text from the app's resources.
                Assert.Equal(new[] { $"Properties: 2 {AppResources.PolicyListProperties}", $"Vehicles: 2 {AppResources.PolicyListVehicles}", $"Drivers: 1 {AppResources.PolicyListDriver}" },
                    details.PolicyPackageDetailList.Select(t => $"{t.Title}: {t.Number}"));

                // Index 1 is the Vehicles tile, which opens the vehicle and driver list.
                Post(() => details.PropertyPackageDetailCommand.Execute(details.PolicyPackageDetailList[1]).Subscribe());
                var vehicles = Shown<VehiclesDetailListViewModel>();
                Assert.True(WaitFor(() => vehicles.Vehicles?.Count == 2 && vehicles.Drivers is not null));
                Assert.Equal(new[] { "Vehicle #1 2021 Subaru Forester", "Vehicle #2 2018 Toyota Tacoma" }, vehicles.Vehicles.Select(v => v.Name));
                Assert.Equal("VIN# - JF2SKAJC5MH001303", vehicles.Vehicles[0].Vin);
                // COLL is looked up by coverage code and shown as a plain amount, without the word
                // Deductible.
                Assert.Equal("$500", vehicles.Vehicles[0].Coverages.Single(c => c.Name == "COLL").FriendlyValue);
                Assert.Equal("Driver #1 Harper Brooks", Assert.Single(vehicles.Drivers).Name);

                BackToPolicies();
                // Index 0 is the Properties tile.
                Post(() => details.PropertyPackageDetailCommand.Execute(details.PolicyPackageDetailList[0]).Subscribe());
                var properties = Shown<PropertyListViewModel>();
                Assert.True(WaitFor(() => properties.Model?.Count == 2));
                Assert.Equal("88 Barton Hills Dr Austin, TX 78704", properties.Model[0].Property.Address.FullAddress);
                // The first property's coverage page is opened from the property list.
                Post(() => properties.PropertyCoveragesCommand.Execute(properties.Model[0]).Subscribe());
                var coverages = Shown<PropertyCoverageViewModel>();
                Assert.True(WaitFor(() => coverages.Model is not null));
                // Core coverages are expected in this order, with exactly one optional coverage
                // after them.
                Assert.Equal(new[] { "Dwelling: $350,000", "Personal Property: $175,000", "Personal Liability: $300,000" },
                    coverages.CoreCoverages.Select(c => $"{c.FriendlyName}: {c.FriendlyValue}"));
                var optional = Assert.Single(coverages.OptionalCoverages);
                Assert.Equal("Water Backup: $10,000", $"{optional.FriendlyName}: {optional.FriendlyValue}");
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // A cancelled policy that may be reinstated stays on the dashboard with its cancellation date
        // and the amount to reinstate; one with nothing to reinstate opens the cancelled-policy page
        // as soon as the dashboard has loaded, and its Close returns to the login page.
        [Fact]
        public void CancelledPoliciesShowTheReinstatementOrTheCancelledPolicyPage()
        {
            try
            {
                // This user's cancelled policy can still be reinstated, so the dashboard stays in
                // place.
                ToDashboard("dcole", "Quiet-River-2026");
                var dashboard = Shown<DashboardViewModel>();
                // The welcome text and the reinstatement card's days-left line together show the
                // dashboard has loaded for this user.
                Assert.True(WaitFor(() => dashboard.WelcomeMessage == "Welcome, dcole" && dashboard.NotificationCard?.SubHeader == "17 days left to reinstate your policy"));
                Assert.Equal("This policy was cancelled on 11/20/2026. A payment amount of $215.40 is required to reinstate this policy.", dashboard.PolicyCancelledMessage);
                // No page has been pushed over the dashboard.
                Assert.Equal("//DashboardView", IosHost.Host.Shown.Last());
            }
            finally
            {
                LogOutFromTheMenu();
            }

            // The second login is outside the try, as the first block's finally has already logged
            // out.
            LogIn(AtLogin(), "pshaw", "Amber-Field-2026");
            try
            {
                var cancelled = Shown<PolicyCancelledViewModel>();
                // The cancelled-policy page is pushed over the dashboard as soon as it loads.
                Assert.Equal("//DashboardView/PolicyCancelledView", IosHost.Host.Shown.Last());
                // Firm id 1 arriving means the agency details on the page have loaded.
                Assert.True(WaitFor(() => cancelled.FirmId == 1));
                Assert.StartsWith("Your Policy, 4100013005, has been canceled", cancelled.PolicyMessage);
                Assert.Equal("1 Agency Plaza Austin, TX 78702", cancelled.Address);
                Assert.Equal("service@belmeto.example", cancelled.Email);
            }
            finally
            {
                // The cancelled-policy page's Close is its log-out; any other page has the menu's.
                if (IosHost.Host.CurrentPage?.BindingContext is PolicyCancelledViewModel shown)
                {
                    // Close logs out from this page, and the login route confirms it.
                    Post(() => shown.OnCloseButtonCommand.Execute().Subscribe());
                    Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//LoginView"));
                }
                else
                    LogOutFromTheMenu();
            }
        }

        // An Encompass policy, whose vehicles carry no suspension flag, shows its details. The brand
        // is process-wide, so this runs again in a test process of its own with this run's back end.
        [Fact]
        public void EncompassPolicyDetailsShowThePolicy()
        {
            // The bundle id that selects this brand; the child run gets it through the environment
            // variable checked below.
            const string encompass = "sylevel.lorsario.mobileapps.encompass";
            // In the parent run the test only launches and checks a child run; in the child run,
            // with the variable set, it goes on to open the policy.
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") != encompass)
            {
                // The app and its back end are started in this process before the child run.
                AppUnderTest.Start();
                // The child runs this same test assembly, filtered to this test's name.
                var start = new ProcessStartInfo("dotnet", $"test \"{typeof(PolicyTests).Assembly.Location}\" --filter FullyQualifiedName~{nameof(EncompassPolicyDetailsShowThePolicy)}");
                start.Environment["IOSHOST_BUNDLE_ID"] = encompass;
                using var run = Process.Start(start);
                // The child run is given up to 240000 ms, four minutes, to finish.
                Assert.True(run.WaitForExit(240000));
                // Exit code 0 means the child's test passed.
                Assert.Equal(0, run.ExitCode);
                return;
            }
            // Loading the details page to its usual checks is the whole test in the child run.
            OpenPolicies("rnguyen", "Harbor-Light-2026", "4100018001");
        }
    }
}
