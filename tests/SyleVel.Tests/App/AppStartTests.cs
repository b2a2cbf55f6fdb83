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
    // The start: Program.Main -> the iOS host stand-in -> FinishedLaunching -> MauiProgram -> App ->
    // AppShell -> StartPage, which forwards to the brand's login page.
    [Collection("App")]
    public class AppStartTests
    {
        [Fact]
        public async Task ProgramMainReachesTheBrandsLoginPage()
        {
            // BelmeTo (the host's default bundle id) in this process, with the login view model bound.
            AppUnderTest.Start();
            var deadline = DateTime.UtcNow.AddSeconds(60);
            while (!AppUnderTest.FirstShown.ContainsKey("//LoginView") && DateTime.UtcNow < deadline)
                await Task.Delay(100);
            var login = Assert.IsType<LoginView>(AppUnderTest.FirstShown["//LoginView"]);
            Assert.IsType<LoginViewModel>(login.BindingContext);

            // JALTARIX in its own process: the brand, like the app's services, is process-wide.
            // Run from the app's own output folder, which holds all of its dependencies.
            var appBin = AppContext.BaseDirectory.Replace(Path.Combine("tests", "SyleVel.Tests"), "005_SyleVelLorsaRioMobileAppsCore");
            var start = new ProcessStartInfo("dotnet", $"\"{Path.Combine(appBin, "SyleVel.LorsaRio.MobileApps.Core.dll")}\"") { RedirectStandardOutput = true };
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
