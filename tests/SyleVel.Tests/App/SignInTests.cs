using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using Xunit;

namespace SyleVel.Tests
{
    // Through the app as started by AppUnderTest, against the back-end stand-in; each test starts
    // from the login page, with no alert left from the test before.
    [Collection("App")]
    public class SignInTests
    {
        private static bool WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 150 && !condition(); i++)
            {
                Thread.Sleep(200);
            }
            return condition();
        }

        private static LoginViewModel AtLogin()
        {
            AppUnderTest.Start();
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage != null));
            if (IosHost.Host.CurrentPage.BindingContext is not LoginViewModel)
                IosHost.Host.MainLoop.Post(() => Shell.Current.GoToAsync("//LoginView"));
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is LoginViewModel));
            var login = (LoginViewModel)IosHost.Host.CurrentPage.BindingContext;
            IosHost.Host.MainLoop.Post(() => login.AlertMessage = null);
            Assert.True(WaitFor(() => login.AlertMessage == null));
            return login;
        }

        private static void LogIn(LoginViewModel login, string user, string password) => IosHost.Host.MainLoop.Post(() =>
        {
            login.ViewModel.RequestModel.UserName = user;
            login.ViewModel.RequestModel.Password = password;
            login.LoginCommand.Execute().Subscribe();
        });

        // One session: after a full log-in the shared client's LoginViewModel keeps IsBusy true,
        // and nothing in the app resets it on log-out, so a second log-in in this process is
        // refused before it is sent (see the report of issue 9).
        [Fact]
        public void LogInRefusesEmptyAndWrongPasswordsReachesTheDashboardAndLogsOutFromTheMenu()
        {
            var login = AtLogin();

            LogIn(login, "jsmith", "");
            Assert.True(WaitFor(() => !string.IsNullOrEmpty(login.AlertMessage)));
            Assert.Equal(BackEnd.AccountRoutes.WrongCredentials, login.AlertMessage);
            Assert.Equal("//LoginView", IosHost.Host.Shown.Last());

            IosHost.Host.MainLoop.Post(() => login.AlertMessage = null);
            Assert.True(WaitFor(() => login.AlertMessage == null));
            LogIn(login, "jsmith", "not-her-password");
            Assert.True(WaitFor(() => !string.IsNullOrEmpty(login.AlertMessage)));
            Assert.Equal(BackEnd.AccountRoutes.WrongCredentials, login.AlertMessage);
            Assert.Equal("//LoginView", IosHost.Host.Shown.Last());

            LogIn(login, "jsmith", "Sunny-Day-2024");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));

            IosHost.Host.MainLoop.Post(() => global::SyleVel.LorsaRio.Maui.App.Services.GetRequiredService<HamburgerMenuViewModel>()
                .MenuItemTapped.Execute(HamburgerMenuViewModel.MenuPageTypes.Logout));
            Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
            var confirm = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
            IosHost.Host.MainLoop.Post(() => confirm.AcceptButtonCommand.Execute().Subscribe());

            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//LoginView"));
            Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
        }

        // Forgot password: the identity check, then NewPasswordView, as the user fills them in.
        private static void ResetPassword(string policyNumber, string lastName, string birthDate, string password)
        {
            var login = AtLogin();
            IosHost.Host.MainLoop.Post(() => login.ForgotPasswordCommand.Execute().Subscribe());
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is ForgotPasswordViewModel));
            var forgot = (ForgotPasswordViewModel)IosHost.Host.CurrentPage.BindingContext;
            Assert.True(WaitFor(() => forgot.LastName.Item1.Validations.Count > 0)); // Init has run
            IosHost.Host.MainLoop.Post(() =>
            {
                forgot.PolicyNumber.Item1.Value = policyNumber;
                forgot.LastName.Item1.Value = lastName;
                forgot.BirthDate.Item1.Value = birthDate;
                forgot.ResetPasswordCommand.Execute().Subscribe();
            });
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is NewPasswordViewModel));
            var newPassword = (NewPasswordViewModel)IosHost.Host.CurrentPage.BindingContext;
            Assert.True(WaitFor(() => newPassword.Password.Item1.Validations.Count > 0)); // Init has run
            IosHost.Host.MainLoop.Post(() =>
            {
                newPassword.PasswordViewModel.RequestModel.Password = password;
                newPassword.Password.Item2.Value = password;
                newPassword.SaveCommand.Execute().Subscribe();
            });
        }

        // jsmith (policy 4100000001, Smith, 04/12/1985): the new password is stored in place of the
        // old one and the login page says so. (Logging in with it is left out: see the comment above.)
        [Fact]
        public void ForgotPasswordStoresTheNewPassword()
        {
            try
            {
                ResetPassword("4100000001", "Smith", "04/12/1985", "Green-Hill-2026");
                Assert.True(WaitFor(() => BackEnd.BackEndServer.Store.User("jsmith").Password == "Green-Hill-2026"));
                Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is LoginViewModel));
                Assert.True(WaitFor(() => ((LoginViewModel)IosHost.Host.CurrentPage.BindingContext).AlertMessage == "Your password has been updated."));
            }
            finally
            {
                BackEnd.BackEndServer.Store.User("jsmith").Password = "Sunny-Day-2024";
            }
        }

        // Policy 4100000004 (Lee, 02/20/1990) has no user id: the reset reaches UserIdNotRecognizedView.
        [Fact]
        public void ForgotPasswordForAPolicyWithoutAUserReachesUserIdNotRecognized()
        {
            ResetPassword("4100000004", "Lee", "02/20/1990", "Green-Hill-2026");
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is UserIdNotRecognizedViewModel), string.Join(",", IosHost.Host.Shown));
            Assert.Empty(BackEnd.BackEndServer.Store.UsersOf("4100000004"));
        }
    }
}
