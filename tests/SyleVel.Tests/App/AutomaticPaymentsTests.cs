using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;
using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // Automatic payments: EnableAutomaticPayments makes the Payments tab AutomaticPaymentsView. Each
    // test has seed policies of its own (4100016001..7), so the order of the tests does not matter.
    [Collection("App")]
    public class AutomaticPaymentsTests
    {
        /// <summary>
        /// WaitFor polls 150 times at 200 ms, so the assertion fails after about 30 seconds if no
        /// generic popup reaches the top of the stack.
        /// </summary>
        private static PopUpViewModel Popup()
        {
            Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
            return ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
        }

        private static BackEnd.PolicyRecord Stored(string policyNumber) => BackEnd.BackEndServer.Store.Policy(policyNumber);

        // The user's Payments tab once it has loaded that user's policy.
        private static AutomaticPaymentsViewModel PaymentsTab(string user, string password, string policyNumber)
        {
            LogIn(AtLogin(), user, password);
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
            Post(() => Shell.Current.GoToAsync("//AutomaticPaymentsView"));
            var tab = Shown<AutomaticPaymentsViewModel>();
            // Waiting for both the policy number and LayoutState.None keeps later assertions from
            // running before the tab has finished loading this policy.
            Assert.True(WaitFor(() => tab.Policy?.PolicyNumber == policyNumber && tab.PageState == LayoutState.None));
            return tab;
        }

        // What the tab's button shows, as drawn on the page.
        private static bool ButtonShown(string text)
        {
            // Local recursive function that lists an element and then all of its descendants,
            // depth-first, so every button anywhere on the page is searched.
            static System.Collections.Generic.IEnumerable<IVisualTreeElement> All(IVisualTreeElement e) => e.GetVisualChildren().SelectMany(All).Prepend(e);
            // Single throws unless exactly one button carries the text, so the check also proves
            // the text is unique; IsVisible comes from the drawn button, not from a view-model
            // flag.
            return All(IosHost.Host.CurrentPage).OfType<Button>().Single(b => b.Text == text).IsVisible;
        }

        private static ManageAutomaticPaymentsViewModel OpenManagePage(Action open)
        {
            Post(open);
            var manage = Shown<ManageAutomaticPaymentsViewModel>();
            // The manage page is ready once a draft day is preselected and loading is over;
            // callers then read its preselected values.
            Assert.True(WaitFor(() => manage.SelectedDraftDate != null && manage.PageState == LayoutState.None));
            return manage;
        }

        // kwong's policy may enroll (eligible, an amount due, no outstanding minimum): Enroll, the
        // saved card, the 5th, the terms; the confirmation; the tab then offers Manage instead, and
        // the schedule's next draft falls on the 5th.
        [Fact]
        public void EnrollWithTheSavedCardFromThePaymentsTab()
        {
            try
            {
                var tab = PaymentsTab("kwong", "Quiet-River-2026", "4100016001");
                // Checking both the view-model flags and the drawn button also catches a button
                // whose visibility binding does not follow the flags.
                Assert.True(WaitFor(() => tab.EnrollNowIsVisible && !tab.ManageEnrollIsVisible && ButtonShown("Enroll in Automatic Payments")));
                var manage = OpenManagePage(() => tab.EnrollNowCommand.Execute().Subscribe());
                Assert.True(manage.IsEnrollment);
                // On enrollment the page preselects the saved card, here the one ending in 1111.
                Assert.Equal("1111", manage.SelectedPaymentMethod.LastFourDigits);
                // All entries and the Update tap run in one posted action, so they reach the view
                // model in this order before the command reads them.
                Post(() =>
                {
                    // Single picks the offered draft day whose Day is 5 and throws if the list
                    // lacks it.
                    manage.SelectedDraftDate = manage.DraftDays.Single(d => d.Day == 5);
                    manage.AcceptTerms = true;
                    manage.UpdateCommand.Execute().Subscribe();
                });
                var confirmation = Shown<AutomaticConfirmationViewModel>();
                Assert.True(WaitFor(() => confirmation.ConfirmationMessage == "Automatic Payment enrollment has been completed successfully!"));
                var policy = Stored("4100016001");
                Assert.True(policy.PolicyInfo.SubData.IsEnrolledInAutoPay);
                Assert.Equal(5, policy.PolicyInfo.SubData.DesiredDraftDay);
                // The stored auto-pay record and the billing's payment method must both switch to
                // the card.
                Assert.Equal(("AC", "1111", "EFTCreditCard"), (policy.AutoPay.Method, policy.AutoPay.LastFour, policy.Billing.PaymentMethod));

                // Done returns to the tab, which must reload: the next two waits see its buttons
                // swap and its schedule change.
                Post(() => confirmation.OnDoneCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//AutomaticPaymentsView"));
                Assert.True(WaitFor(() => tab.ManageEnrollIsVisible && !tab.EnrollNowIsVisible && ButtonShown("Manage Automatic Payments")));
                // The first scheduled installment falling on day 5 shows that the chosen draft day
                // reached the schedule the tab reads.
                Assert.True(WaitFor(() => tab.ScheduledInstallmentItems?.FirstOrDefault()?.InvoiceDate == new DateTime(2027, 1, 5)));
            }
            finally
            {
                // Logging out even after a failed assertion leaves the app signed out for the next
                // test's log-in.
                LogOutFromTheMenu();
            }
        }

        // awilson pays by card on the 10th and changes to a new bank account on the 20th. An account
        // number whose confirmation differs is refused by the request model's own validation first.
        [Fact]
        public void ChangeToANewBankAccountAndDraftDay()
        {
            try
            {
                var tab = PaymentsTab("awilson", "Warm-Coast-2026", "4100016005");
                Assert.True(WaitFor(() => tab.ManageEnrollIsVisible && !tab.EnrollNowIsVisible));
                var manage = OpenManagePage(() => tab.ManageEnrollCommand.Execute().Subscribe());
                Assert.False(manage.IsEnrollment);
                // In change mode the page preselects the stored draft day, 10.
                Assert.Equal(10, manage.SelectedDraftDate.Day);
                Post(() =>
                {
                    // Switching to a new method makes the update use the bank-account request
                    // model filled in below.
                    manage.UseNewPaymentMethod = true;
                    var account = manage.AutoPay.RequestModel;
                    account.Type = "check";
                    account.AccountHolderName = "Amy Wilson";
                    account.RoutingNumber = "021000021";
                    account.AccountNumber = "000123456789";
                    account.ConfirmAccountNumber = "000123456780";
                    manage.SelectedDraftDate = manage.DraftDays.Single(d => d.Day == 20);
                    manage.AcceptTerms = true;
                    manage.UpdateCommand.Execute().Subscribe();
                });
                // The mismatched confirmation ends in a generic error popup, and the stored method
                // still ends in 5555, so nothing was saved.
                var refused = Popup();
                Assert.Equal("Something went wrong", refused.ConfigModel.Title);
                Assert.Equal("5555", Stored("4100016005").AutoPay.LastFour);
                Post(() => refused.CloseButtonCommand.Execute().Subscribe());
                // Waiting for an empty stack makes sure the refusal is gone before the corrected
                // attempt, which is checked by its confirmation page.
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));

                Post(() =>
                {
                    // Only the confirmation is corrected; the account details, day 20 and the
                    // accepted terms stay on the page's model from the first attempt.
                    manage.AutoPay.RequestModel.ConfirmAccountNumber = "000123456789";
                    manage.UpdateCommand.Execute().Subscribe();
                });
                var confirmation = Shown<AutomaticConfirmationViewModel>();
                Assert.True(WaitFor(() => confirmation.ConfirmationMessage == "Automatic Payment method has been successfully updated."));
                var policy = Stored("4100016005");
                Assert.Equal(20, policy.PolicyInfo.SubData.DesiredDraftDay);
                // The stored last four come from the account number: 000123456789 ends in 6789.
                Assert.Equal(("AS", "6789", "EFTCheckingSavings"), (policy.AutoPay.Method, policy.AutoPay.LastFour, policy.Billing.PaymentMethod));
                Post(() => confirmation.OnDoneCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//AutomaticPaymentsView"));
                // The schedule's first installment now falls on day 20, the newly chosen draft
                // day.
                Assert.True(WaitFor(() => tab.ScheduledInstallmentItems?.FirstOrDefault()?.InvoiceDate == new DateTime(2027, 1, 20)));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // bking removes his automatic payments on the manage page; nothing happens until he confirms
        // in the app's popup. The tab then says so and offers Enroll again.
        [Fact]
        public void RemoveAfterTheConfirmationPopup()
        {
            try
            {
                var tab = PaymentsTab("bking", "Deep-Lake-2026", "4100016006");
                Assert.True(WaitFor(() => tab.ManageEnrollIsVisible));
                var manage = OpenManagePage(() => tab.ManageEnrollCommand.Execute().Subscribe());
                Post(() => manage.RemoveCommand.Execute().Subscribe());
                var ask = Popup();
                Assert.Equal("Remove Automatic Payments", ask.ConfigModel.Title);
                // Declining the confirmation must leave the store untouched, as the next lines
                // check.
                Post(() => ask.DeclineButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                Assert.True(Stored("4100016006").PolicyInfo.SubData.IsEnrolledInAutoPay);

                // The same Remove tap again, this time accepted.
                Post(() => manage.RemoveCommand.Execute().Subscribe());
                ask = Popup();
                Post(() => ask.AcceptButtonCommand.Execute().Subscribe());
                // After acceptance the app itself returns to the Payments tab, without a
                // confirmation page.
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//AutomaticPaymentsView"));
                var policy = Stored("4100016006");
                Assert.False(policy.PolicyInfo.SubData.IsEnrolledInAutoPay);
                // Removal clears the auto-pay record to null and puts billing back to "Direct
                // Bill".
                Assert.Equal((null, "Direct Bill"), (policy.AutoPay, policy.Billing.PaymentMethod));
                Assert.True(WaitFor(() => tab.IsRemoveAutoPayCompleted && tab.EnrollNowIsVisible && !tab.ManageEnrollIsVisible));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // The app decides from the policy and its billing: dpatel's policy is not eligible, so no
        // Enroll; ngarza's is, but an outstanding minimum makes Enroll explain it and offer a payment.
        [Fact]
        public void PolicyThatCannotEnrollIsNotEnrolled()
        {
            try
            {
                var tab = PaymentsTab("dpatel", "Stone-Bridge-2026", "4100016002");
                // A policy that is not eligible offers only Pay Now on the tab: neither Enroll nor
                // Manage.
                Assert.True(WaitFor(() => tab.PaynowIsVisible && !tab.EnrollNowIsVisible && !tab.ManageEnrollIsVisible));
                // Logging out here, inside the try, lets the next PaymentsTab call sign in the
                // second user.
                LogOutFromTheMenu();

                tab = PaymentsTab("ngarza", "Bright-Mesa-2026", "4100016007");
                Assert.True(WaitFor(() => tab.EnrollNowIsVisible));
                Post(() => tab.EnrollNowCommand.Execute().Subscribe());
                var offer = Popup();
                // StartsWith because the description continues after this sentence; the amount
                // comes from the policy's billing.
                Assert.StartsWith("Enrollment in Automatic Payments is not currently available because there is an outstanding balance of $97.50.", offer.ConfigModel.Description);
                Assert.Equal("Make a Payment", offer.ConfigModel.AcceptButtonTitle);
                Post(() => offer.DeclineButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                // Declining the payment offer leaves the user on the tab with the policy still not
                // enrolled.
                Assert.Equal("//AutomaticPaymentsView", IosHost.Host.Shown.Last());
                Assert.False(Stored("4100016007").PolicyInfo.SubData.IsEnrolledInAutoPay);
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // Encompass's menu (as JALTARIX360's) carries the auto-pay entries: by the policy's line of
        // business, direct bill offers AutoPay, a card or bank account UpdateAutoPay and RemoveAutoPay.
        // Each, after the app's popup, hands the user to that page of the self-service site through
        // the bridge (the host's web sign-in session). In an Encompass process with this run's back end.
        [Fact]
        public void MenuAutoPayEntriesOpenTheSelfServicePages()
        {
            const string encompass = "sylevel.lorsario.mobileapps.encompass";
            // The body runs only in a process whose bundle id is the constant. Otherwise this
            // process starts the app, and so the back end on port 5080. It then runs dotnet test
            // on this assembly, filtered to this test, with the bundle id set, waits up to 240
            // seconds and requires exit code 0. Because the child has IOSHOST_BUNDLE_ID set, its
            // back-end step starts no server and it uses this process's.
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") != encompass)
            {
                Start();
                var start = new ProcessStartInfo("dotnet", $"test \"{typeof(AutomaticPaymentsTests).Assembly.Location}\" --filter FullyQualifiedName~{nameof(MenuAutoPayEntriesOpenTheSelfServicePages)}");
                start.Environment["IOSHOST_BUNDLE_ID"] = encompass;
                using var run = Process.Start(start);
                Assert.True(run.WaitForExit(240000));
                Assert.Equal(0, run.ExitCode);
                return;
            }

            try
            {
                // The expected URL is compared by prefix, so any query parameters after the
                // trailing "&" do not matter.
                OpenFromTheMenu("rmorales", "Open-Field-2026", MenuPageTypes.AutoPay, MenuPageTypes.RemoveAutoPay,
                    "http://127.0.0.1:5080/web/EnrollAutoPayUrl?policyId=16003&page=EnrollAutoPay&");
                LogOutFromTheMenu();
                OpenFromTheMenu("lchen", "Tall-Pine-2026", MenuPageTypes.RemoveAutoPay, MenuPageTypes.AutoPay,
                    "http://127.0.0.1:5080/web/RemoveAutoPayUrl?policyId=16004&page=RemoveAutoPay&");
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        /// <summary>
        /// Logs in, opens the menu and checks that the entry for the policy's billing is offered
        /// and its counterpart is not. It then taps the entry, accepts the popup and waits for the
        /// host to be asked for the self-service page. Last, it returns through the site's callback
        /// and waits for all popups to close.
        /// </summary>
        private static void OpenFromTheMenu(string user, string password, MenuPageTypes entry, MenuPageTypes absent, string page)
        {
            LogIn(AtLogin(), user, password);
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
            Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
            var menu = Shown<HamburgerMenuViewModel>();
            Assert.True(WaitFor(() => menu.MenuItems?.Any(item => item.Item3 == entry) == true));
            Assert.DoesNotContain(menu.MenuItems, item => item.Item3 == absent);
            Post(() => menu.MenuItemTapped.Execute(entry));
            var popup = Popup();
            Post(() => popup.AcceptButtonCommand.Execute().Subscribe());
            // Opened lists every URL the app handed to the host; on failure the message shows them
            // all.
            Assert.True(WaitFor(() => IosHost.Host.Opened.Any(url => url.StartsWith(page))), string.Join(" ", IosHost.Host.Opened));
            Assert.True(WaitFor(() => IosHost.Host.WebSheetCallback != null)); // the site sends the browser back
            // Returning through the callback plays the browser coming back to the app, after which
            // its popups must close.
            IosHost.Host.ReturnFromWebSheet(IosHost.Host.WebSheetCallback);
            Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
        }
    }
}
