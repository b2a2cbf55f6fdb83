using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using Xunit;

namespace SyleVel.Tests
{
    // Through the app as started by AppUnderTest, against the back-end stand-in.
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

        [Fact]
        public void LogInRefusesAWrongPasswordAndReachesTheDashboardWithTheRightOne()
        {
            AppUnderTest.Start();
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is LoginViewModel));
            var login = (LoginViewModel)IosHost.Host.CurrentPage.BindingContext;

            void LogIn(string password) => IosHost.Host.MainLoop.Post(() =>
            {
                login.ViewModel.RequestModel.UserName = "jsmith";
                login.ViewModel.RequestModel.Password = password;
                login.LoginCommand.Execute().Subscribe();
            });

            LogIn("not-her-password");
            Assert.True(WaitFor(() => !string.IsNullOrEmpty(login.AlertMessage)));
            Assert.Equal("//LoginView", IosHost.Host.Shown.Last());

            LogIn("Sunny-Day-2024");
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
        }
    }
}
