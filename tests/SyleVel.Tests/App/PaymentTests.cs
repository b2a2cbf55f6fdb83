/*
 * Drives the running app through one-time payments, a reinstatement payment and the upkeep of
 * saved payment methods, then checks both the view models and the policy records in the back end's
 * store. The private helpers chain in the order the screens appear: dashboard, amount page, method
 * page, an added or saved method, submit, confirmation and back to the dashboard. Each helper
 * waits with WaitFor until the next view model's data has loaded before returning it. Taps and
 * field edits are made inside Post. A test that changes a record first takes a JSON snapshot with
 * KeepRecord and replays it in its finally, after logging out, so later tests in the shared xUnit
 * "App" collection start from the seeded data.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Text.Json;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using SyleVel.LorsaRio.Shared.Client.Resources;
using Xunit;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // One-time payments as the user makes them, from the dashboard's Pay now, against the back-end
    // stand-in: ppatel (policy 4100015001, saved card 1111), dpark (4100015002, a saved card and
    // e-check) and rnovak (4100015003, cancelled). A test that pays puts the policy's record back.
    [Collection("App")]
    public class PaymentTests
    {
        /// <summary>
        /// Reads the live record from the store, so the assertions see whatever the app's requests
        /// have written to it.
        /// </summary>
        private static BackEnd.PolicyRecord Record(string policyNumber) => BackEnd.BackEndServer.Store.Policy(policyNumber);

        // The policy's record as it is now; the action puts it back in the store.
        private static Action KeepRecord(string policyNumber)
        {
            // The app, and with it the store, must be running before the record can be read.
            AppUnderTest.Start();
            var policies = BackEnd.BackEndServer.Store.Policies;
            var record = Record(policyNumber);
            // The snapshot is text, so changes the test makes to the live object cannot reach it.
            var json = JsonSerializer.Serialize(record, BackEnd.BackEndServer.Json);
            // IndexOf finds the slot by the record object taken here, so the store's list must
            // still hold that same instance when the action runs; the slot then gets a fresh
            // object deserialized from the snapshot.
            return () => policies[policies.IndexOf(record)] = JsonSerializer.Deserialize<BackEnd.PolicyRecord>(json, BackEnd.BackEndServer.Json);
        }

        private static DashboardViewModel Dashboard(string user, string password)
        {
            LogIn(AtLogin(), user, password);
            var dashboard = Shown<DashboardViewModel>();
            // BillingDetails being set and PageState back at None together mean the dashboard has
            // finished loading, which Pay now depends on.
            Assert.True(WaitFor(() => dashboard.BillingDetails != null && dashboard.PageState == CommunityToolkit.Maui.Converters.LayoutState.None));
            return dashboard;
        }

        private static ChoosePaymentAmountViewModel AmountPage(DashboardViewModel dashboard)
        {
            // The returned amount view model is taken from the page now shown, not created here,
            // so it is the instance the page is bound to.
            Post(() => dashboard.PayNowCommand.Execute().Subscribe());
            var amount = Shown<ChoosePaymentAmountViewModel>();
            Assert.True(WaitFor(() => amount.PaymentBillingDetails != null));
            return amount;
        }

        private static ChoosePaymentMethodViewModel MethodPage(ChoosePaymentAmountViewModel amount)
        {
            Post(() => amount.SubmitPaymentCommand.Execute().Subscribe());
            var method = Shown<ChoosePaymentMethodViewModel>();
            // The null-conditional keeps this false while the list is still null, since a lifted
            // comparison of null with 0 is false, so the wait lasts until at least one method has
            // loaded.
            Assert.True(WaitFor(() => method.PaymentMethods?.Count > 0));
            return method;
        }

        private static SubmitPaymentViewModel PayWithTheFirstSavedMethod(ChoosePaymentMethodViewModel method)
        {
            // Only the selection is made here; Next on the following line is what leaves the page,
            // and it needs a method already chosen.
            Post(() => method.PaymentSelectedCommand.Execute(method.PaymentMethods[0]).Subscribe());
            Post(() => method.NextCommand.Execute().Subscribe());
            return Submit();
        }

        private static SubmitPaymentViewModel Submit()
        {
            var submit = Shown<SubmitPaymentViewModel>();
            // Submit is pressed only once the billing state and signed-in user are in, so the
            // payment is made with the loaded amount and account.
            Assert.True(WaitFor(() => submit.BillingState != null && submit.AuthUser != null));
            Post(() => submit.SubmitCommand.Execute().Subscribe());
            return submit;
        }

        private static PaymentSubmissionConfirmationViewModel Confirmed(string policyNumber)
        {
            var confirm = Shown<PaymentSubmissionConfirmationViewModel>();
            Assert.True(WaitFor(() => !string.IsNullOrEmpty(confirm.ConfirmationNumber)));
            // The expected number is the policy number, a dash and the record's payment-history
            // count padded to four digits, so with three payments on record it must read
            // 4100015001-0003; the count is read after the payment, so it includes the new one.
            Assert.Equal($"{policyNumber}-{Record(policyNumber).PaymentHistory.Count:D4}", confirm.ConfirmationNumber);
            return confirm;
        }

        private static void Done(PaymentSubmissionConfirmationViewModel confirm)
        {
            Post(() => confirm.DoneCommand.Execute().Subscribe());
            // The route list's last entry shows where Shell has navigated; reaching the dashboard
            // route means Done has closed the payment flow.
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
        }

        private static AddPaymentMethodViewModel AddPaymentMethodPage()
        {
            var add = Shown<AddPaymentMethodViewModel>();
            Assert.True(WaitFor(() => add.CardNumber.Validations.Count > 0 && add.AccountTypes != null)); // Init has run, the page has appeared
            return add;
        }

        /// <summary>
        /// The expiration is fixed at 04/2031, which the saved-card check expects as month 4 and
        /// year 2031; the card holder, number and save choice vary per call.
        /// </summary>
        private static void EnterCard(AddPaymentMethodViewModel add, string name, string number, bool save) => Post(() =>
        {
            add.CardHolderName.Value = name;
            add.CardNumber.Value = number;
            add.ExpirationDate.Value = "04/2031";
            add.SecurityCode.Value = "123";
            add.ZipCode.Value = "78704";
            // When false, the card pays this time only and is not added to the record's saved
            // cards.
            add.SavePaymentMethodSelected = save;
            add.AddCommand.Execute().Subscribe();
        });

        // Review Payment Method on a declined payment goes back to the method's page.
        private static AddPaymentMethodViewModel Declined(SubmitPaymentViewModel submit, string message)
        {
            // The declined state is waited for on the same submit view model, as the payment's
            // answer arrives after Submit returns.
            Assert.True(WaitFor(() => submit.PaymentDeclined));
            Assert.Equal(message, submit.PaymentDeclinedMessage);
            Post(() => submit.ReviewPaymentCommand.Execute().Subscribe());
            // The caller must use this new instance, since later edits have to reach the page now
            // shown rather than the one left behind.
            return Shown<AddPaymentMethodViewModel>();
        }

        [Fact]
        public void PayTheAmountDueWithTheSavedCard()
        {
            // The snapshot is taken before logging in, so it holds the record as seeded.
            var putBack = KeepRecord("4100015001");
            var dashboard = Dashboard("ppatel", "Coral-Reef-2026");
            try
            {
                // The amount due is read before paying, to be compared with the amount shown in
                // the payment history afterwards.
                var due = dashboard.BillingDetails.AmountDue.Value;
                var method = MethodPage(AmountPage(dashboard));
                // Assert.Single also fails if any second method is listed, so the user starts with
                // exactly the one saved card.
                Assert.Equal("1111", Assert.Single(method.PaymentMethods).LastFourDigits);
                PayWithTheFirstSavedMethod(method);
                Done(Confirmed("4100015001"));

                // The dashboard's own view model must reflect the payment, not only the store; the
                // message shows the amount still due if the wait times out.
                Assert.True(WaitFor(() => dashboard.BillingDetails.AmountDue == 0), $"{dashboard.BillingDetails.AmountDue}");
                Assert.Equal(0, Record("4100015001").Billing.CurrentAmountDue);
                Assert.Single(Record("4100015001").SavedCreditCards); // paid with, not saved again
                Post(() => Shell.Current.GoToAsync("//AutomaticPaymentsView")); // the Payments tab
                var payments = Shown<AutomaticPaymentsViewModel>();
                // The newest payment must be at index 0 of the two recent payments.
                Assert.True(WaitFor(() => payments.RecentPayments?.MyRecentPayments?.Count == 2));
                var latest = payments.RecentPayments.MyRecentPayments[0];
                // One tuple comparison checks amount, method label and today's date together;
                // Date? is cut to its date part so the time of day does not matter.
                Assert.Equal((due, "Credit Card", DateTime.Today), (latest.PaymentAmount, latest.PaymentMethod, latest.Date?.Date));
            }
            finally
            {
                LogOutFromTheMenu();
                putBack();
            }
        }

        // Another amount: 0 (also what an emptied field leaves) is refused by the page's check, one
        // above the balance is held back, one below it goes on with the less-than-full warning.
        [Fact]
        public void PayAnotherAmount()
        {
            var putBack = KeepRecord("4100015001");
            var dashboard = Dashboard("ppatel", "Coral-Reef-2026");
            try
            {
                var amount = AmountPage(dashboard);
                // The remaining balance at the start drives both the too-high amount and the
                // expected balance after paying.
                var balance = amount.PaymentBillingDetails.RemainingBalance.Value;
                // The page holds a single Entry, the other-amount field; Single fails if there is
                // none or more than one.
                var field = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<Entry>().Single();
                Post(() => amount.OtherAmountChecked = true);
                // The field becomes visible only once the radio group has moved off the amount-due
                // option.
                Assert.True(WaitFor(() => !amount.AmountDueChecked && field.IsVisible)); // the page's radio group
                // 0, and a field emptied after typing 20, are refused by the page's check.
                foreach (var typed in new[] { new[] { "0" }, new[] { "20", "" } })
                {
                    Post(() =>
                    {
                        // All texts are set in order within one Post, so the second case types 20
                        // and then clears the field before submitting.
                        foreach (var text in typed)
                            field.Text = text;
                        amount.SubmitPaymentCommand.Execute().Subscribe();
                    });
                    // The first typed text is the failure message, telling which case left no
                    // popup.
                    Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView), typed[0]);
                    var popup = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
                    Assert.Equal(Strings.Validation_PaymentAmountModel_AmountZero, popup.ConfigModel.Description);
                    Post(() => popup.CloseButtonCommand.Execute().Subscribe());
                    // The stack must be empty before the next case, or the next popup check could
                    // find this one.
                    Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                }

                // One above the balance: a balance of 150.50 makes the text 151.50.
                Post(() => { field.Text = (balance + 1).ToString(); amount.SubmitPaymentCommand.Execute().Subscribe(); });
                Assert.True(WaitFor(() => amount.IsRestrictOtherAmount));
                // The bound page is still the amount page, so the too-high amount did not move on.
                Assert.IsType<ChoosePaymentAmountViewModel>(IosHost.Host.CurrentPage.BindingContext);

                Post(() => field.Text = "25");
                // Changing the text alone is enough here: the restriction clears and the warning
                // for a partial amount appears without a submit.
                Assert.True(WaitFor(() => amount.DisplayLessThanFullAmountWarning && !amount.IsRestrictOtherAmount));
                var submit = PayWithTheFirstSavedMethod(MethodPage(amount));
                Assert.True(submit.DisplayLessThanFullAmountWarning);
                // The amount typed on the first page carries through to the submit page's billing
                // state.
                Assert.Equal(25.00m, submit.BillingState.Amount);
                Done(Confirmed("4100015001"));
                // With a starting balance of 150.50 the record must be left at 125.50.
                Assert.Equal(balance - 25.00m, Record("4100015001").Billing.RemainingBalanceAmount);
                // Index 0 of the record's history is the newest payment.
                Assert.Equal(25.00m, Record("4100015001").PaymentHistory[0].PaymentAmount);
            }
            finally
            {
                LogOutFromTheMenu();
                putBack();
            }
        }

        // A number that fails the page's validation does not leave the page; one the processor
        // declines (its check digit is wrong) shows the failure; a good one, saved, is listed.
        [Fact]
        public void PayByANewCardThatIsSaved()
        {
            var putBack = KeepRecord("4100015001");
            var dashboard = Dashboard("ppatel", "Coral-Reef-2026");
            try
            {
                var method = MethodPage(AmountPage(dashboard));
                Post(() => method.AddPaymentMethodCommand.Execute().Subscribe());
                var add = AddPaymentMethodPage();
                // Twelve digits are too few for the card-number field's validation.
                EnterCard(add, "Priya Patel", "4242 4242 4242", true);
                Assert.True(WaitFor(() => !add.CardNumber.IsValid));
                // Staying bound to the add page shows that a failed check keeps the user there.
                Assert.IsType<AddPaymentMethodViewModel>(IosHost.Host.CurrentPage.BindingContext);

                EnterCard(add, "Priya Patel", "4242424242424241", true);
                // Sixteen digits pass the page's checks, so the card reaches Submit, where it is
                // declined with the app's general declined message.
                add = Declined(Submit(), AppResources.PaymentDeclinedMessage);
                // The card goes in on the add page returned by Declined, the page the review led
                // back to.
                EnterCard(add, "Priya Patel", "5555 5555 5555 4444", true);
                Submit();
                Done(Confirmed("4100015001"));

                // The new card is appended, so it is the last of the saved cards.
                var saved = Record("4100015001").SavedCreditCards.Last();
                Assert.Equal(("4444", "MasterCard", 4, 2031), (saved.CardLastFour, saved.CardType, saved.ExpirationMonth, saved.ExpirationYear));
                // The flow is walked again from the same dashboard to see the method list as the
                // server now has it.
                method = MethodPage(AmountPage(dashboard));
                Assert.True(WaitFor(() => method.PaymentMethods.Count == 2));
                // The listed method's Id must be the saved card's CustomerCCID, tying the list
                // entry to the stored card.
                Assert.Contains(method.PaymentMethods, m => m.LastFourDigits == "4444" && m.Id == saved.CustomerCCID);
            }
            finally
            {
                LogOutFromTheMenu();
                putBack();
            }
        }

        // The bank name is left empty, as BelmeTo's page allows: the app looks it up by the routing
        // number, and the stand-in refuses a routing number of no known bank.
        [Fact]
        public void PayByANewECheckNamedByItsRoutingNumber()
        {
            var putBack = KeepRecord("4100015001");
            var dashboard = Dashboard("ppatel", "Coral-Reef-2026");
            try
            {
                var method = MethodPage(AmountPage(dashboard));
                Post(() => method.AddPaymentMethodCommand.Execute().Subscribe());
                var add = AddPaymentMethodPage();
                // The bank-account option has to be offered before it can be picked.
                Assert.True(WaitFor(() => add.ShowBankAccount));
                void EnterAccount(string routingNumber) => Post(() =>
                {
                    add.BankAccountSelected = true;
                    add.AccountHolderName.Value = "Priya Patel";
                    add.RoutingNumber.Value = routingNumber;
                    // Both values of the account-number pair get the same number.
                    add.AccountNumber.Item1.Value = add.AccountNumber.Item2.Value = "987654321";
                    add.SavePaymentMethodSelected = true;
                    add.AddCommand.Execute().Subscribe();
                });
                EnterAccount("123456789");
                // The routing number belongs to no bank the back end knows, and the declined
                // message is the one its payment routes send for that case.
                add = Declined(Submit(), BackEnd.PaymentRoutes.UnknownRoutingNumber);
                // A routing number of a known bank lets the lookup fill in the bank name.
                EnterAccount("021000021");
                Submit();
                Done(Confirmed("4100015001"));

                var saved = Assert.Single(Record("4100015001").SavedEChecks);
                // The stored last fours are cut from the entered numbers: 987654321 gives 4321 and
                // 021000021 gives 0021.
                Assert.Equal(("JPMorgan Chase Bank", "4321", "0021"), (saved.FinancialInstitution, saved.AccountLastFour, saved.RoutingLastFour));
                // The newest history entry is labelled as an e-check payment.
                Assert.Equal("eCheck", Record("4100015001").PaymentHistory[0].PaymentMethod);
            }
            finally
            {
                LogOutFromTheMenu();
                putBack();
            }
        }

        [Fact]
        public void DeleteASavedPaymentMethod()
        {
            // This user's record starts with one saved card and one saved e-check, which the
            // counts below rely on.
            var putBack = KeepRecord("4100015002");
            var dashboard = Dashboard("dpark", "Amber-Leaf-2026");
            try
            {
                var method = MethodPage(AmountPage(dashboard));
                Assert.True(WaitFor(() => method.PaymentMethods.Count == 2));
                // Two saved methods hide "Add Payment Method"; deleting one shows it again.
                var add = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Command == method.AddPaymentMethodCommand);
                Assert.True(WaitFor(() => !add.IsVisible));
                // Single fails unless exactly one listed method is a card.
                var card = method.PaymentMethods.Single(m => m.Type == "card");
                Post(() => method.DeletePaymentMethodCommand.Execute(card).Subscribe());
                Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
                var confirm = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
                // Accepting the confirmation popup is what deletes the method; the list and the
                // record change only after this.
                Post(() => confirm.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !method.PaymentMethods.Contains(card)));
                Assert.True(WaitFor(() => add.IsVisible));
                Assert.Empty(Record("4100015002").SavedCreditCards);
                // Only the card is gone; the e-check stays on record.
                Assert.Single(Record("4100015002").SavedEChecks);

                Post(() => Shell.Current.GoToAsync("//DashboardView")); // the Home tab
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                method = MethodPage(AmountPage(dashboard));
                // A fresh method page lists only the e-check, by its last four.
                Assert.Equal("5566", Assert.Single(method.PaymentMethods).LastFourDigits);
            }
            finally
            {
                LogOutFromTheMenu();
                putBack();
            }
        }

        // The phone sits in Austin, near the stand-in's BelmeTo stores there.
        [Fact]
        public void PayByPhoneOrFindAPaymentStoreFromTheAmountPage()
        {
            // Nothing is paid here, so no record is snapshotted and put back.
            var dashboard = Dashboard("ppatel", "Coral-Reef-2026");
            try
            {
                // Set before the locator opens, so that the location the host reports lies near
                // the seeded stores; it is cleared in the finally so later tests do not inherit
                // it.
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", "30.2672,-97.7431");
                var amount = AmountPage(dashboard);
                // The pay-by-phone button is found by its bound command, and must be shown on the
                // page.
                var payByPhone = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Command == amount.OnCallCommand);
                Assert.True(payByPhone.IsVisible);
                Post(() => payByPhone.Command.Execute(null));
                // The host records each URL the app opens; a tel: link to the customer-service
                // number from the app's settings shows the call was placed.
                Assert.True(WaitFor(() => IosHost.Host.Opened.LastOrDefault() == "tel:" + global::SyleVel.LorsaRio.Maui.App.Settings.CustomerServicePhone));

                Post(() => amount.StoreLocatorCommand.Execute().Subscribe());
                var stores = Shown<PaymentStoreLocatorViewModel>();
                // The locator's empty-view title is the failure message, telling why no stores
                // came back.
                Assert.True(WaitFor(() => stores.StoreLocations?.Count > 0), stores.EmptyViewTitle);
                Assert.Contains("BelmeTo Austin North", stores.StoreLocations.Select(s => s.LocationName));
                Post(() => stores.DoneCommand.Execute().Subscribe());
                // Done must lead back to the amount page.
                Shown<ChoosePaymentAmountViewModel>();
            }
            finally
            {
                Environment.SetEnvironmentVariable("IOSHOST_LOCATION", null);
                LogOutFromTheMenu();
            }
        }

        // The dashboard's card offers the reinstatement; the no-loss statement must be agreed to;
        // the payment goes through the /Reinstatement routes and the policy is active again.
        [Fact]
        public void PayToReinstateACancelledPolicy()
        {
            // Policy 4100015003's record is cancelled at the start.
            var putBack = KeepRecord("4100015003");
            var dashboard = Dashboard("rnovak", "Stone-Bridge-2026");
            try
            {
                // The dashboard's card must offer the reinstatement request before its button is
                // pressed.
                Assert.True(WaitFor(() => dashboard.NotificationCard?.ButtonTitle == AppResources.RequestReinstatementText));
                Post(() => dashboard.NotificationCard.ButtonCommand.Execute().Subscribe());
                var reinstate = Shown<ReinstatementViewModel>();
                // The reinstatement details have loaded once the amount to reinstate appears.
                Assert.True(WaitFor(() => reinstate.ReinstatementDetails?.AmountDueToReinstate == 213.34m));
                Post(() => reinstate.NavigateToReinstatementNoLossCommand.Execute().Subscribe());
                var noLoss = Shown<ReinstatementNoLossViewModel>();
                Assert.True(WaitFor(() => noLoss.ReinstatementDetails != null && noLoss.Policy != null)); // the page has loaded
                // SubmitCommand is cast to ICommand to ask CanExecute; it stays false until the
                // statement is agreed to.
                Assert.False(((System.Windows.Input.ICommand)noLoss.SubmitCommand).CanExecute(null)); // not agreed yet
                Post(() => noLoss.Agreed = true);
                // CanExecute is polled, as it turns true only after the agreement has been taken
                // in.
                Assert.True(WaitFor(() => ((System.Windows.Input.ICommand)noLoss.SubmitCommand).CanExecute(null)));
                Post(() => noLoss.SubmitCommand.Execute().Subscribe());
                // Submitting the no-loss statement leads straight to the add-method page, with no
                // saved methods offered.
                var add = AddPaymentMethodPage();
                // The card is not saved, so the reinstatement leaves the saved cards as they were.
                EnterCard(add, "Rita Novak", "4111111111111111", false);
                Submit();
                Done(Confirmed("4100015003"));

                var policy = Record("4100015003");
                // Status, the cancelled flag and the amount due to reinstate, which the record
                // holds as the text "0", are checked together.
                Assert.Equal(("Active", false, "0"), (policy.PolicyInfo.CoreDetails.PolicyStatus, policy.PolicyInfo.CoreDetails.IsPolicyCancelled, policy.Reinstatement.AmountDueToReinstate));
                // The newest payment is the full reinstatement amount.
                Assert.Equal(213.34m, policy.PaymentHistory[0].PaymentAmount);

                // The next session's dashboard shows its own card: a payment due, below a reinstatement.
                LogOutFromTheMenu();
                // A second user's session checks that its dashboard card is chosen from its own
                // policy, not from the reinstatement just completed.
                dashboard = Dashboard("ppatel", "Coral-Reef-2026");
                Assert.True(WaitFor(() => dashboard.NotificationCard?.CardType == NotificationType.PaymentDue), $"{dashboard.NotificationCard?.CardType}");
            }
            finally
            {
                LogOutFromTheMenu();
                putBack();
                Service<INotificationTrackingService>().ReinstatementComplete = false; // the app keeps it past log-out
            }
        }
    }
}
