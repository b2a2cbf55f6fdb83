/*
 * Registers an account for a seeded policy that has no user yet. The test goes through the two
 * registration pages, then checks the store, a first log-in with the new credentials, the prompt
 * that asks for a missing e-mail address, and the arrival at the dashboard. Register drives the
 * pages through IosHost.Host.MainLoop.Post and returns the credentials view model, so the caller
 * can read its errors or wait for the outcome. The finally block removes the users and the e-mail
 * address added to the store, so the test can run again against the same store.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;
using Xunit;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // Register an account from the login page, as SignInTests works the pages: policy 4100000004
    // (Robert Lee, 02/20/1990) has no user id in the seed data.
    [Collection("App")]
    public class RegistrationTests
    {
        // RegistrationView (policy, last name, birth date), then RegistrationCredentialsView.
        private static RegistrationCredentialsViewModel Register(LoginViewModel login, string userName, string password)
        {
            // Registration always starts from the login page passed in.
            IosHost.Host.MainLoop.Post(() => login.RegisterCommand.Execute().Subscribe());
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is RegistrationViewModel));
            var identity = (RegistrationViewModel)IosHost.Host.CurrentPage.BindingContext;
            // LastName is a tuple; the wait on its Item1 validations ensures the rules are
            // attached before values are set.
            Assert.True(WaitFor(() => identity.LastName.Item1.Validations.Count > 0)); // Init has run
            IosHost.Host.MainLoop.Post(() => identity.PolicyNumberInput = "4100000004");
            // Typing the policy number starts a check of the policy's type; Next is sent only
            // after IsNpsPolicy is set and the page is no longer busy.
            Assert.True(WaitFor(() => identity.IsNpsPolicy && !identity.IsBusy)); // the policy-type check as typed
            IosHost.Host.MainLoop.Post(() =>
            {
                identity.LastName.Item1.Value = "Lee";
                identity.BirthDate.Item1.Value = "02/20/1990";
                identity.NextCommand.Execute().Subscribe();
            });
            // On failure, the message lists the routes shown so far.
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is RegistrationCredentialsViewModel), string.Join(",", IosHost.Host.Shown));
            var credentials = (RegistrationCredentialsViewModel)IosHost.Host.CurrentPage.BindingContext;
            Assert.True(WaitFor(() => credentials.TermsAndCondition.Validations.Count > 0)); // Init has run
            IosHost.Host.MainLoop.Post(() =>
            {
                // The user name and password go straight into the request model, while
                // Password.Item2, the confirmation field, gets the same password; the terms box
                // must be ticked.
                credentials.ViewModel.RequestModel.UserName = userName;
                credentials.ViewModel.RequestModel.Password = password;
                credentials.Password.Item2.Value = password;
                credentials.TermsAndCondition.Value = true;
                credentials.RegisterCommand.Execute().Subscribe();
            });
            // Returns without waiting for the result; each caller waits for the outcome it
            // expects.
            return credentials;
        }

        [Fact]
        public void RegisteringRefusesATakenUserIdThenTheNewUserLogsInAndOut()
        {
            try
            {
                // A user id already in the store is refused on the Username field, and the store
                // gains no user for the policy.
                var taken = Register(AtLogin(), "jsmith", "Red-Maple-2026");
                Assert.True(WaitFor(() => taken.Username.Errors.Count > 0));
                Assert.Equal("The username you entered is already in use. Please choose another username.", taken.Username.Errors.First());
                Assert.Empty(BackEnd.BackEndServer.Store.UsersOf("4100000004"));

                // A fresh login view model is taken because the success checks read its
                // AlertMessage and request model.
                var login = AtLogin();
                Register(login, "rlee90", "Red-Maple-2026");
                // After a successful registration the app returns to the login route with a
                // success alert and the user name filled in.
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//LoginView" && login.AlertMessage == SyleVel.LorsaRio.MobileApps.Core.Resources.AppResources.RegistrationSuccessful));
                Assert.Equal("rlee90", login.ViewModel.RequestModel.UserName);
                var user = Assert.Single(BackEnd.BackEndServer.Store.UsersOf("4100000004"));
                Assert.Equal(("rlee90", "Red-Maple-2026"), (user.UserName, user.Password));

                // The policy has no e-mail address on file: the first log-in asks for one.
                IosHost.Host.MainLoop.Post(() =>
                {
                    // Only the password is set here; the user name is already filled in by the
                    // registration.
                    login.ViewModel.RequestModel.Password = "Red-Maple-2026";
                    login.LoginCommand.Execute().Subscribe();
                });
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is RegisterEmailViewModel), login.AlertMessage);
                var email = (RegisterEmailViewModel)IosHost.Host.CurrentPage.BindingContext;
                Assert.True(WaitFor(() => email.EmailAddress.Item1.Validations.Count > 0)); // Init has run
                IosHost.Host.MainLoop.Post(() =>
                {
                    // The address and its confirmation get the same value.
                    email.EmailAddress.Item1.Value = email.EmailAddress.Item2.Value = "robert.lee@example.com";
                    email.SaveCommand.Execute().Subscribe();
                });
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"), string.Join(",", IosHost.Host.Shown));
                Assert.Equal("robert.lee@example.com", BackEnd.BackEndServer.Store.Policy("4100000004").PolicyInfo.ContactInformation.EmailAddress);

                LogOutFromTheMenu();
            }
            finally
            {
                // Removes every user tied to the policy, including the one from a run that failed
                // halfway.
                BackEnd.BackEndServer.Store.Users.RemoveAll(u => u.PolicyNumbers.Contains("4100000004"));
                // Clears the address again so that the next run's first log-in asks for it.
                BackEnd.BackEndServer.Store.Policy("4100000004").PolicyInfo.ContactInformation.EmailAddress = null;
            }
        }
    }
}
