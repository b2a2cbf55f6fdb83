using System;
using System.Linq;
using System.Reactive.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace SyleVel.Tests
{
    /// <summary>
    /// Starts, once per test process, the back-end stand-in on the brand settings' 127.0.0.1:5080 and
    /// the app the way Program.Main does (the host stand-in's UIApplication.Main, on its own thread).
    /// </summary>
    public static class AppUnderTest
    {
        /// <summary>The first page the app showed at each route.</summary>
        public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Microsoft.Maui.Controls.Page> FirstShown = new();

        private static readonly Lazy<bool> started = new(() =>
        {
            IosHost.Host.PageShown += (page, route) => FirstShown.TryAdd(route, page);
            // A test process started to play the app's restart is given the phone's data of the run before (APPTEST_DATA_DIR).
            Environment.SetEnvironmentVariable("IOSHOST_DATA_DIR", Environment.GetEnvironmentVariable("APPTEST_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid()));
            StartBackEnd();
            var main = typeof(SyleVel.LorsaRio.Maui.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            new Thread(() => main.Invoke(null, new object[] { Array.Empty<string>() })) { IsBackground = true }.Start();
            return true;
        });

        // A test process started for another brand (IOSHOST_BUNDLE_ID) uses the back end of the run that started it.
        private static readonly Lazy<bool> backEnd = new(() =>
        {
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") == null)
                BackEnd.BackEndServer.StartAsync(5080).GetAwaiter().GetResult();
            return true;
        });

        public static void StartBackEnd() => _ = backEnd.Value;

        public static void Start() => _ = started.Value;

        // The steps the app tests share: a user on the login page, logging in, logging out from the menu.
        public static bool WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 150 && !condition(); i++)
            {
                Thread.Sleep(200);
            }
            return condition();
        }

        /// <summary>The page on screen once its view model is a T.</summary>
        public static T Shown<T>() where T : class
        {
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is T), string.Join(",", IosHost.Host.Shown));
            return (T)IosHost.Host.CurrentPage.BindingContext;
        }

        /// <summary>A user's tap or entry: it runs on the app's main loop.</summary>
        public static void Post(Action action) => IosHost.Host.MainLoop.Post(action);

        public static LoginViewModel AtLogin()
        {
            Start();
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage != null));
            if (IosHost.Host.CurrentPage.BindingContext is not LoginViewModel)
                IosHost.Host.MainLoop.Post(() => Shell.Current.GoToAsync("//LoginView"));
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is LoginViewModel));
            var login = (LoginViewModel)IosHost.Host.CurrentPage.BindingContext;
            IosHost.Host.MainLoop.Post(() => login.AlertMessage = null);
            Assert.True(WaitFor(() => login.AlertMessage == null));
            return login;
        }

        public static void LogIn(LoginViewModel login, string user, string password) => IosHost.Host.MainLoop.Post(() =>
        {
            login.ViewModel.RequestModel.UserName = user;
            login.ViewModel.RequestModel.Password = password;
            login.LoginCommand.Execute().Subscribe();
        });

        public static T Service<T>() => global::SyleVel.LorsaRio.Maui.App.Services.GetRequiredService<T>();

        // As a user does: the menu tab's own page first (leaving a page pushed on any tab), then its Logout.
        public static void LogOutFromTheMenu()
        {
            IosHost.Host.MainLoop.Post(() => Shell.Current.GoToAsync("//HamburgerMenuView"));
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//HamburgerMenuView"));
            IosHost.Host.MainLoop.Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(HamburgerMenuViewModel.MenuPageTypes.Logout));
            Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
            var confirm = ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
            IosHost.Host.MainLoop.Post(() => confirm.AcceptButtonCommand.Execute().Subscribe());
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//LoginView"));
            Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
        }

        // After a new password: the old one is refused, the new one reaches the dashboard; then log-out.
        public static void OnlyTheNewPasswordLogsIn(LoginViewModel login, string user, string oldPassword, string newPassword)
        {
            LogIn(login, user, oldPassword);
            Assert.True(WaitFor(() => login.AlertMessage == BackEnd.AccountRoutes.WrongCredentials), login.AlertMessage);
            LogIn(login, user, newPassword);
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
            LogOutFromTheMenu();
        }
    }

    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection { }
}
