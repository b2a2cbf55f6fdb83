/*
 * Drives sign-in flows end to end. It covers log-in and log-out, remember me with biometric
 * log-in, the biometric switch on a phone without biometrics, the JALTARIX login page in a child
 * test process, and forgot password with its three outcomes. Each step is posted onto the host's
 * main loop and then polled with WaitFor, because navigation and commands finish after the post
 * returns. Tests that change shared state put it back in finally blocks, so later tests in the
 * collection see the starting data. That state is store passwords, the enrollment flag, remember
 * me and fingerprint availability.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Security;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using Xunit;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // Through the app as started by AppUnderTest, against the back-end stand-in; each test starts
    // from the login page, with no alert left from the test before.
    [Collection("App")]
    public class SignInTests
    {
        [Fact]
        public void LogInRefusesEmptyAndWrongPasswordsReachesTheDashboardAndLogsOutFromTheMenu()
        {
            // The same login object is used for the whole test, including after log-out, so its
            // alert and form show each step in turn.
            var login = AtLogin();

            // An empty password is refused with the same message as a wrong one, and the last
            // route shown stays the login page.
            LogIn(login, "jsmith", "");
            Assert.True(WaitFor(() => !string.IsNullOrEmpty(login.AlertMessage)));
            Assert.Equal(BackEnd.AccountRoutes.WrongCredentials, login.AlertMessage);
            Assert.Equal("//LoginView", IosHost.Host.Shown.Last());

            // The alert is cleared and the test waits for that before the next attempt. Otherwise
            // the wait below would see the old message at once and pass without a second refusal.
            IosHost.Host.MainLoop.Post(() => login.AlertMessage = null);
            Assert.True(WaitFor(() => login.AlertMessage == null));
            LogIn(login, "jsmith", "not-her-password");
            Assert.True(WaitFor(() => !string.IsNullOrEmpty(login.AlertMessage)));
            Assert.Equal(BackEnd.AccountRoutes.WrongCredentials, login.AlertMessage);
            Assert.Equal("//LoginView", IosHost.Host.Shown.Last());

            // The right password reaches the dashboard. The wait checks the last route shown, so
            // an earlier visit would not count.
            LogIn(login, "jsmith", "Sunny-Day-2024");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
            LogOutFromTheMenu();

            // The form is cleared and a new session can start.
            Assert.True(WaitFor(() => string.IsNullOrEmpty(login.ViewModel.RequestModel.UserName)));
            LogIn(login, "jsmith", "Sunny-Day-2024");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
            LogOutFromTheMenu();
        }

        // Remember me keeps the user id across log-out; biometrics, turned on in Settings > Security,
        // log in with the kept user id and the server-encrypted password once the fingerprint matches.
        [Fact]
        public void RememberMeKeepsTheUserIdAndBiometricLogInUsesTheKeptPassword()
        {
            var login = AtLogin();
            // local is the state manager's local store, where the biometric enrollment flag
            // asserted below is kept.
            var local = Service<StateManagerContainer>().Local;
            try
            {
                // The test steers the fingerprint check through these variables: available, and
                // matching until a later step sets the result to Failed.
                Environment.SetEnvironmentVariable("FINGERPRINT_AVAILABLE", "true");
                Environment.SetEnvironmentVariable("FINGERPRINT_RESULT", "Succeeded");
                // Remember me is set before logging in, so the user id is still in the form after
                // the menu logs out.
                IosHost.Host.MainLoop.Post(() => login.ViewModel.RequestModel.RememberMe = true);
                LogIn(login, "jsmith", "Sunny-Day-2024");
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));

                IosHost.Host.MainLoop.Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(HamburgerMenuViewModel.MenuPageTypes.Settings));
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is SettingsViewModel));
                var settings = (SettingsViewModel)IosHost.Host.CurrentPage.BindingContext;
                // Security opens through the settings command, given a tuple whose third item is
                // the page type.
                IosHost.Host.MainLoop.Post(() => settings.OnMenuItemCommand.Execute(Tuple.Create("", "", HamburgerMenuViewModel.MenuPageTypes.Security)));
                // The wait also requires MenuItems, so the Security page has finished setting up
                // before its switch is touched.
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is SecurityViewModel security && security.MenuItems != null));
                IosHost.Host.MainLoop.Post(() => ((SecurityViewModel)IosHost.Host.CurrentPage.BindingContext).IsBiometricsToggled = true);
                // The flag is polled until it is true, because turning the switch on stores
                // enrollment only after the post returns.
                Assert.True(WaitFor(() => local.GetAsync<bool>("BiometricEnrollment").Result));
                LogOutFromTheMenu();
                // After log-out, remember me keeps the user id in the form while the password
                // field is empty.
                Assert.Equal("jsmith", login.ViewModel.RequestModel.UserName);
                Assert.True(string.IsNullOrEmpty(login.ViewModel.RequestModel.Password));

                // Enrolled, but the password is kept only from the next log-in: the tap does nothing.
                IosHost.Host.MainLoop.Post(() => login.BiometricCommand.Execute().Subscribe());
                // There is nothing to wait for when a tap does nothing, so the test sleeps a
                // second and then checks that login is still the last route.
                Thread.Sleep(1000);
                Assert.Equal("//LoginView", IosHost.Host.Shown.Last());
                // This log-in is made while enrolled, so the biometric taps that follow have a
                // kept password to use.
                LogIn(login, "jsmith", "Sunny-Day-2024");
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                LogOutFromTheMenu();

                // A failed match keeps the app on the login page even with a kept password.
                // Setting Succeeded again then reaches the dashboard, which shows the failure
                // alone blocked it.
                Environment.SetEnvironmentVariable("FINGERPRINT_RESULT", "Failed");
                IosHost.Host.MainLoop.Post(() => login.BiometricCommand.Execute().Subscribe());
                Thread.Sleep(1000);
                Assert.Equal("//LoginView", IosHost.Host.Shown.Last());
                Environment.SetEnvironmentVariable("FINGERPRINT_RESULT", "Succeeded");
                IosHost.Host.MainLoop.Post(() => login.BiometricCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                LogOutFromTheMenu();
            }
            finally
            {
                // These run whatever step failed. They remove remember me, the enrollment flag and
                // fingerprint availability, so later tests start without them.
                IosHost.Host.MainLoop.Post(() => login.ViewModel.RequestModel.RememberMe = false);
                local.DeleteAsync("BiometricEnrollment").Wait();
                Environment.SetEnvironmentVariable("FINGERPRINT_AVAILABLE", null);
            }
        }

        // A phone without biometrics: turning the switch on shows the app's popup, and the switch
        // goes back off with nothing enrolled.
        [Fact]
        public void BiometricSwitchGoesBackOffWhereThePhoneHasNoBiometrics()
        {
            var login = AtLogin();
            var local = Service<StateManagerContainer>().Local;
            try
            {
                // No fingerprint variable is set here, which is what makes this a phone without
                // biometrics.
                LogIn(login, "jsmith", "Sunny-Day-2024");
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                IosHost.Host.MainLoop.Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(HamburgerMenuViewModel.MenuPageTypes.Settings));
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is SettingsViewModel));
                var settings = (SettingsViewModel)IosHost.Host.CurrentPage.BindingContext;
                IosHost.Host.MainLoop.Post(() => settings.OnMenuItemCommand.Execute(Tuple.Create("", "", HamburgerMenuViewModel.MenuPageTypes.Security)));
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is SecurityViewModel security && security.MenuItems != null));
                var security = (SecurityViewModel)IosHost.Host.CurrentPage.BindingContext;
                IosHost.Host.MainLoop.Post(() => security.IsBiometricsToggled = true);
                // The wait polls the popup stack for the app's generic popup. Once it is there,
                // the switch must already be back off and no enrollment stored.
                Assert.True(WaitFor(() => Mopups.Services.MopupService.Instance.PopupStack.LastOrDefault() is SyleVel.LorsaRio.MobileApps.Core.Views.PopUps.GenericPopUpView));
                Assert.False(security.IsBiometricsToggled);
                Assert.False(local.GetAsync<bool>("BiometricEnrollment").Result);
                var popup = ((SyleVel.LorsaRio.MobileApps.Core.Views.PopUps.GenericPopUpView)Mopups.Services.MopupService.Instance.PopupStack.Last()).ViewModel;
                // Accepting closes the popup, and the wait for an empty stack keeps it from
                // sitting over the pages of later tests.
                IosHost.Host.MainLoop.Post(() => popup.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => Mopups.Services.MopupService.Instance.PopupStack.Count == 0));
                LogOutFromTheMenu();
            }
            finally
            {
                // The flag is deleted even though nothing should be enrolled, so a failed
                // assertion above cannot leave enrollment behind for later tests.
                local.DeleteAsync("BiometricEnrollment").Wait();
            }
        }

        // LoginView_JALTARIX: the brand is process-wide, so this test runs again in a test process of
        // its own for JALTARIX, with this run's back end; there mgarcia's wrong password is refused and
        // her own reaches the dashboard.
        [Fact]
        public void JaltarixLoginPageRefusesAWrongPasswordAndSignsInItsUser()
        {
            // The child process gets this value as its bundle id. Inside that process the check
            // below is false and the test body runs instead.
            const string jaltarix = "sylevel.lorsario.jaltarix";
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") != jaltarix)
            {
                // The parent starts the app before launching the child, so it is up for the
                // child's whole run.
                AppUnderTest.Start();
                // The filter picks this test by name, so the child runs only it. The parent waits
                // at most 240000 ms, and a non-zero exit code fails it.
                var start = new ProcessStartInfo("dotnet", $"test \"{typeof(SignInTests).Assembly.Location}\" --filter FullyQualifiedName~{nameof(JaltarixLoginPageRefusesAWrongPasswordAndSignsInItsUser)}");
                start.Environment["IOSHOST_BUNDLE_ID"] = jaltarix;
                using var run = Process.Start(start);
                Assert.True(run.WaitForExit(240000));
                Assert.Equal(0, run.ExitCode);
                return;
            }
            AppUnderTest.Start();
            // The wait checks that the JALTARIX login route appeared before any credentials are
            // entered.
            Assert.True(WaitFor(() => IosHost.Host.Shown.Contains("//LoginView_JALTARIX")));
            var login = AtLogin();
            LogIn(login, "mgarcia", "not-her-password");
            // The wrong password is tried first, and the right one must then succeed on the same
            // page. The failure message lists every route shown plus any alert.
            Assert.True(WaitFor(() => login.AlertMessage == BackEnd.AccountRoutes.WrongCredentials));
            LogIn(login, "mgarcia", "Blue-Ocean-2025");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"), string.Join(",", IosHost.Host.Shown) + login.AlertMessage);
        }

        // Forgot password: the identity check, the user id where the policy has several users, then
        // NewPasswordView, as the user fills them in.
        private static void ResetPassword(string policyNumber, string lastName, string birthDate, string password, string userId = null)
        {
            var login = AtLogin();
            IosHost.Host.MainLoop.Post(() => login.ForgotPasswordCommand.Execute().Subscribe());
            // Every page in the flow is waited for by its view model type, and then for a sign
            // that its Init ran, before any field is set.
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is ForgotPasswordViewModel));
            var forgot = (ForgotPasswordViewModel)IosHost.Host.CurrentPage.BindingContext;
            Assert.True(WaitFor(() => forgot.LastName.Item1.Validations.Count > 0)); // Init has run
            // The three identity fields are filled and the command is run in one posted action, so
            // the command runs with all three set.
            IosHost.Host.MainLoop.Post(() =>
            {
                forgot.PolicyNumber.Item1.Value = policyNumber;
                forgot.LastName.Item1.Value = lastName;
                forgot.BirthDate.Item1.Value = birthDate;
                forgot.ResetPasswordCommand.Execute().Subscribe();
            });
            // A user id is passed only for a policy with several users. Then the user id page
            // comes between the identity check and the new password page.
            if (userId != null)
            {
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is ForgotPasswordViewModel_UserId));
                var forgotUserId = (ForgotPasswordViewModel_UserId)IosHost.Host.CurrentPage.BindingContext;
                Assert.True(WaitFor(() => forgotUserId._resetPasswordDTO != null)); // Init has run
                IosHost.Host.MainLoop.Post(() =>
                {
                    forgotUserId.UserId.Item1.Value = userId;
                    forgotUserId.UserIDResestPasswordCommand.Execute().Subscribe();
                });
            }
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is NewPasswordViewModel));
            var newPassword = (NewPasswordViewModel)IosHost.Host.CurrentPage.BindingContext;
            Assert.True(WaitFor(() => newPassword.Password.Item1.Validations.Count > 0)); // Init has run
            IosHost.Host.MainLoop.Post(() =>
            {
                // The same password goes into the request model and into Item2 of the Password
                // pair before Save runs.
                newPassword.PasswordViewModel.RequestModel.Password = password;
                newPassword.Password.Item2.Value = password;
                newPassword.SaveCommand.Execute().Subscribe();
            });
        }

        // jsmith (policy 4100000001, Smith, 04/12/1985): the new password is stored in place of the
        // old one, the login page says so, and only the new one logs in.
        [Fact]
        public void ForgotPasswordReplacesThePasswordThatLogsIn()
        {
            try
            {
                // The result is checked first in the store and then in the login page's alert.
                ResetPassword("4100000001", "Smith", "04/12/1985", "Green-Hill-2026");
                Assert.True(WaitFor(() => BackEnd.BackEndServer.Store.User("jsmith").Password == "Green-Hill-2026"));
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is LoginViewModel));
                var login = (LoginViewModel)IosHost.Host.CurrentPage.BindingContext;
                Assert.True(WaitFor(() => login.AlertMessage == "Your password has been updated."));

                OnlyTheNewPasswordLogsIn(login, "jsmith", "Sunny-Day-2024", "Green-Hill-2026");
            }
            finally
            {
                // The original password is put back whatever happened, because other tests log in
                // with it.
                BackEnd.BackEndServer.Store.User("jsmith").Password = "Sunny-Day-2024";
            }
        }

        // Policy 4200000002 (Garcia, 11/03/1979) has two users: ForgotPasswordView_UserId asks which
        // one, and only that user's password changes.
        [Fact]
        public void ForgotPasswordOnASharedPolicyAsksForTheUserId()
        {
            try
            {
                // The last argument picks which of the policy's two users gets the new password.
                ResetPassword("4200000002", "Garcia", "11/03/1979", "Gold-Field-2026", "lgarcia");
                Assert.True(WaitFor(() => BackEnd.BackEndServer.Store.User("lgarcia").Password == "Gold-Field-2026"));
                // The other user on the same policy must keep the password it had.
                Assert.Equal("Blue-Ocean-2025", BackEnd.BackEndServer.Store.User("mgarcia").Password);
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is LoginViewModel));
            }
            finally
            {
                // Puts the reset user's password back to its starting value for later tests.
                BackEnd.BackEndServer.Store.User("lgarcia").Password = "Red-Canyon-2023";
            }
        }

        // Policy 4100000004 (Lee, 02/20/1990) has no user id: the reset reaches UserIdNotRecognizedView.
        [Fact]
        public void ForgotPasswordForAPolicyWithoutAUserReachesUserIdNotRecognized()
        {
            ResetPassword("4100000004", "Lee", "02/20/1990", "Green-Hill-2026");
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is UserIdNotRecognizedViewModel), string.Join(",", IosHost.Host.Shown));
            // The store confirms that the policy has no users.
            Assert.Empty(BackEnd.BackEndServer.Store.UsersOf("4100000004"));
        }
    }
}
