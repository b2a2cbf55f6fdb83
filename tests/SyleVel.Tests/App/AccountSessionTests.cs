using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ChangePassword;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    [Collection("App")]
    public class AccountSessionTests
    {
        private static LoginViewModel LogIn(string user, string password)
        {
            var login = AtLogin();
            AppUnderTest.LogIn(login, user, password);
            return login;
        }

        // jsmith opens Change Password from the menu (DisplayChangePasswordOnMenu is on for BelmeTo),
        // types the current and the new password, confirms it and taps Done.
        [Fact]
        public void ChangePasswordFromTheMenuStoresTheNewPassword()
        {
            try
            {
                LogIn("jsmith", "Sunny-Day-2024");
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                Post(() => Shell.Current.GoToAsync("//HamburgerMenuView")); // the menu tab
                var menu = Shown<HamburgerMenuViewModel>();
                Assert.True(WaitFor(() => menu.MenuItems?.Any(item => item.Item3 == MenuPageTypes.ChangePassword) == true));
                Post(() => menu.MenuItemTapped.Execute(MenuPageTypes.ChangePassword));
                var change = Shown<ChangePasswordViewModel>();
                Assert.True(WaitFor(() => change.Password.Item1.Validations.Count > 0)); // Init has run
                Post(() =>
                {
                    change.Password.Item1.Value = "Sunny-Day-2024"; // "Current Password" (same binding as the new one)
                    change.Password.Item1.Value = "Green-Hill-2026";
                    change.Password.Item2.Value = "Green-Hill-2026";
                    change.DoneCommand.Execute().Subscribe();
                });
                Assert.True(WaitFor(() => BackEnd.BackEndServer.Store.User("jsmith").Password == "Green-Hill-2026"));
                var login = Shown<LoginViewModel>();
                Assert.True(WaitFor(() => login.AlertMessage == "Your password has been updated."), login.AlertMessage);
                Assert.Equal("Green-Hill-2026", login.ViewModel.RequestModel.Password); // filled in for the next log-in

                OnlyTheNewPasswordLogsIn(login, "jsmith", "Sunny-Day-2024", "Green-Hill-2026");
            }
            finally
            {
                BackEnd.BackEndServer.Store.User("jsmith").Password = "Sunny-Day-2024";
            }
        }

        // UseSessionTimeOut is on for BelmeTo; SessionTimeOutMinutes (15) is read once, at the start,
        // from the embedded brand settings, in whole minutes. The test gives the session the least the
        // app can have, one minute, through the call App.InitSessionManagement makes with the setting.
        [Fact]
        public void SessionEndsAfterItsMinutesWithoutActivity()
        {
            var session = global::SyleVel.LorsaRio.Maui.App.SessionMgr;
            try
            {
                session.SetSessonDuration(1);
                LogIn("jsmith", "Sunny-Day-2024");
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
                var start = DateTime.UtcNow;
                for (var i = 0; i < 90 && IosHost.Host.Shown.Last() != "//LoginView"; i++)
                    Thread.Sleep(1000);
                Assert.Equal("//LoginView", IosHost.Host.Shown.Last());
                Assert.InRange((DateTime.UtcNow - start).TotalSeconds, 55, 70);

                var login = LogIn("jsmith", "Sunny-Day-2024"); // the user can sign in again
                Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"), login.AlertMessage);
                LogOutFromTheMenu();
            }
            finally
            {
                session.SetSessonDuration(int.Parse(global::SyleVel.LorsaRio.Maui.App.ConfigurationRoot["SessionTimeOutMinutes"]));
            }
        }
    }
}
