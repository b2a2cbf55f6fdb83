#if APP_VIEWMODELS_BUILT
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Login;
using SyleVel.LorsaRio.MobileApps.Core.Views.Authentication.Login;
using Xunit;

namespace SyleVel.Tests
{
    // Off until the app's start path (Program, AppDelegate, MauiProgram, App, AppShell, StartPage,
    // the login pages) builds in 005 and the project is an Exe: then drop the #if.
    // The start: Program.Main -> the iOS host stand-in -> FinishedLaunching -> MauiProgram -> App ->
    // AppShell -> StartPage, which forwards to the brand's login page.
    public class AppStartTests
    {
        [Fact]
        public async Task ProgramMainReachesTheBrandsLoginPage()
        {
            // BelmeTo (the host's default bundle id) in this process, with the login view model bound.
            Environment.SetEnvironmentVariable("IOSHOST_DATA_DIR", Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid()));
            var main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            new Thread(() => main.Invoke(null, new object[] { Array.Empty<string>() })) { IsBackground = true }.Start();
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (IosHost.Host.CurrentPage is not LoginView && DateTime.UtcNow < deadline)
                await Task.Delay(100);
            var login = Assert.IsType<LoginView>(IosHost.Host.CurrentPage);
            Assert.IsType<LoginViewModel>(login.BindingContext);

            // JALTARIX in its own process: the brand, like the app's services, is process-wide.
            var start = new ProcessStartInfo("dotnet", $"\"{typeof(Program).Assembly.Location}\"") { RedirectStandardOutput = true };
            start.Environment["IOSHOST_BUNDLE_ID"] = "sylevel.lorsario.jaltarix";
            start.Environment["IOSHOST_DATA_DIR"] = Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid());
            using var app = Process.Start(start);
            try
            {
                string line;
                while ((line = await app.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(60))) != null && !line.Contains("//LoginView_JALTARIX"))
                {
                }
                Assert.Equal("[ioshost] page //LoginView_JALTARIX (LoginView_JALTARIX)", line);
            }
            finally
            {
                app.Kill();
            }
        }
    }
}
#endif
