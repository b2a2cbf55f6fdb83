using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Themes;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.ContactUs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Faqs;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Settings;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews;
using Xunit;
using static SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard.HamburgerMenuViewModel;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // Settings (dark mode, JALTARIX), FAQs and help, privacy and legal, contact us: the menu's entries
    // and what their pages open, through the app as started by AppUnderTest.
    [Collection("App")]
    public class SettingsAndHelpTests
    {
        private const string Jaltarix = "sylevel.lorsario.jaltarix";

        private static global::SyleVel.LorsaRio.MobileApps.Core.IAppSettings Brand => global::SyleVel.LorsaRio.Maui.App.Settings;

        private static T FromTheMenu<T>(MenuPageTypes entry, string user = "jsmith", string password = "Sunny-Day-2024") where T : class
        {
            LogIn(AtLogin(), user, password);
            Shown<DashboardViewModel>();
            Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(entry));
            return Shown<T>();
        }

        /// <summary>What the app asked the phone to open (browser, dialer) since <paramref name="before"/> entries.</summary>
        private static string OpenedAfter(int before)
        {
            Assert.True(WaitFor(() => IosHost.Host.Opened.Count > before));
            return IosHost.Host.Opened.Skip(before).Single();
        }

        // FAQs and help: the brand's FAQ entry lists BelmeTo's questions with their answers; the
        // learning center opens its site, and the help page's number dials the company.
        [Fact]
        public void FaqsListTheBrandsQuestionsAndTheLearningCenterOpensItsSite()
        {
            try
            {
                var help = FromTheMenu<FaqsHelpViewModel>(MenuPageTypes.FaqsHelp);
                Assert.Equal(new[] { "BelmeTo App FAQs", AppResources.LearningCenter }, help.MenuItems.Select(item => item.Item1));
                Post(() => help.OnMenuItemCommand.Execute(help.MenuItems[0]));
                var questions = Shown<FaqsQuestionsViewModel>();
                Assert.Equal("BelmeTo FAQs", questions.Title);
                Assert.Equal((AppResources.FaqsQuestionFirstTitle, AppResources.FaqsQuestionDirecAutoFirstBody), questions.FaqsList[0].ToValueTuple());
                Assert.Equal(new[] { AppResources.FaqsQuestionSixTitle, AppResources.FaqsQuestionSevenTitle, AppResources.FaqsQuestionEightTitle, AppResources.FaqsQuestionNineTitle, AppResources.FaqsQuestionTenTitle },
                    questions.FaqsList.Skip(1).Select(question => question.Item1));

                Post(() => Service<HamburgerMenuViewModel>().MenuItemTapped.Execute(MenuPageTypes.FaqsHelp));
                help = Shown<FaqsHelpViewModel>();
                var opened = IosHost.Host.Opened.Count;
                Post(() => help.OnMenuItemCommand.Execute(help.MenuItems[1]));
                Assert.Equal(Brand.LearningCenterURI, OpenedAfter(opened));
                Post(() => help.OnCallUsCommand.Execute(null));
                Assert.Equal("tel:" + Brand.CompanyPhone, OpenedAfter(opened + 1));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // Privacy and legal (the menu's three entries while DisplayPrivacyAndLegalOnMenu is on): each
        // opens the brand's page in the browser.
        [Fact]
        public void PrivacyAndLegalEntriesOpenTheBrandsPages()
        {
            try
            {
                LogIn(AtLogin(), "jsmith", "Sunny-Day-2024");
                Shown<DashboardViewModel>();
                var menu = Service<HamburgerMenuViewModel>();
                foreach (var (entry, url) in new[] { (MenuPageTypes.PrivacyAndSecurity, Brand.PrivacyAndSecurityUrl),
                             (MenuPageTypes.TermsAndConditions, Brand.TermsAndConditionsUrl), (MenuPageTypes.CaliforniaPolicy, Brand.CaliforniaPolicyUrl) })
                {
                    var opened = IosHost.Host.Opened.Count;
                    Post(() => menu.MenuItemTapped.Execute(entry));
                    Assert.Equal(url, OpenedAfter(opened));
                }
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // Contact Us (BelmeTo): only the brand's own section shows, and its tap-to-call card dials
        // customer service.
        [Fact]
        public void ContactUsDialsCustomerService()
        {
            try
            {
                FromTheMenu<ContactUsViewModel>(MenuPageTypes.Contact);
                var page = IosHost.Host.CurrentPage;
                var shown = page.GetVisualTreeDescendants().OfType<JALTARIX_Branch>()
                    .Where(branch => ((VisualElement)branch).IsVisible).Select(branch => branch.Brand).ToList();
                Assert.Contains("BelmeTo, Encompass, JALTARIX360", shown);
                Assert.DoesNotContain("JALTARIX", shown);
                TapToCallContentView call = null;
                Assert.True(WaitFor(() => (call = page.GetVisualTreeDescendants().OfType<TapToCallContentView>().FirstOrDefault(view => view.IsVisible)) != null));
                var opened = IosHost.Host.Opened.Count;
                Post(() => call.CallUsTapped.Execute(null));
                Assert.Equal("tel:" + Brand.CustomerServicePhone, OpenedAfter(opened));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        /// <summary>
        /// Runs the named test again in a test process of its own for JALTARIX (the brand, like the app's
        /// services, is process-wide) with this run's back end, on the phone data of <paramref name="dataDirectory"/>.
        /// </summary>
        private static void RunForJaltarix(string test, string dataDirectory, string step = null)
        {
            Start();
            var start = new ProcessStartInfo("dotnet", $"test \"{typeof(SettingsAndHelpTests).Assembly.Location}\" --filter FullyQualifiedName~{nameof(SettingsAndHelpTests)}.{test}");
            start.Environment["IOSHOST_BUNDLE_ID"] = Jaltarix;
            start.Environment["APPTEST_DATA_DIR"] = dataDirectory;
            start.Environment["APPTEST_STEP"] = step;
            start.RedirectStandardOutput = true;
            using var run = Process.Start(start);
            var output = run.StandardOutput.ReadToEndAsync();
            Assert.True(run.WaitForExit(240000));
            Assert.True(run.ExitCode == 0, output.Result);
        }

        private static string NewPhone() => Path.Combine(Path.GetTempPath(), "apptest-" + Guid.NewGuid());

        // Contact Us (JALTARIX): maria's agency policy shows her agent, whose phone number dials the agent.
        [Fact]
        public void JaltarixContactUsShowsThePolicysAgentWhosePhoneDialsTheAgent()
        {
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") != Jaltarix)
            {
                RunForJaltarix(nameof(JaltarixContactUsShowsThePolicysAgentWhosePhoneDialsTheAgent), NewPhone());
                return;
            }
            var contact = FromTheMenu<ContactUsViewModel>(MenuPageTypes.Contact, "mgarcia", "Blue-Ocean-2025");
            Assert.True(WaitFor(() => contact.ShouldDisplayAgentViewControl));
            Assert.False(contact.ShouldDisplay);
            Assert.Equal(("JALTARIX Coastal Agency", "coastal@jaltarix.example"), (contact.AgentDetails.Name, contact.AgentDetails.EmailAddress));
            var agent = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<MyAgentViewControl>().Single();
            var opened = IosHost.Host.Opened.Count;
            Post(() => agent.TapGestureRecognizer_Tapped(null, EventArgs.Empty));
            Assert.Equal("tel:3055550160", OpenedAfter(opened));
        }

        /// <summary>The tab bar's tabs (the shell's titled sections).</summary>
        private static ShellContent[] Tabs() => ((Shell)Application.Current.Windows[0].Page).Items.SelectMany(item => item.Items)
            .Where(tab => !string.IsNullOrEmpty(tab.Title)).SelectMany(tab => tab.Items).ToArray();

        // Settings > Dark Mode (JALTARIX): switching it on applies the dark theme, rebuilds the tabs and
        // reopens Settings above the menu; the choice is kept across a restart of the app (its
        // preferences), where switching it off brings the light theme back.
        [Fact]
        public void JaltarixDarkModeIsAppliedAndKeptAcrossARestart()
        {
            if (Environment.GetEnvironmentVariable("IOSHOST_BUNDLE_ID") != Jaltarix)
            {
                var phone = NewPhone();
                RunForJaltarix(nameof(JaltarixDarkModeIsAppliedAndKeptAcrossARestart), phone, "on");
                RunForJaltarix(nameof(JaltarixDarkModeIsAppliedAndKeptAcrossARestart), phone, "restart");
                return;
            }
            var on = Environment.GetEnvironmentVariable("APPTEST_STEP") == "on";
            Start();
            // The app's first page comes after App's constructor has loaded the themes.
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage != null));
            Assert.Equal(!on, Application.Current.Resources.MergedDictionaries.Any(theme => theme is JALTARIXDarkTheme));

            var settings = FromTheMenu<SettingsViewModel>(MenuPageTypes.Settings, "mgarcia", "Blue-Ocean-2025");
            var darkMode = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<JALTARIX_Branch>()
                .SelectMany(branch => branch.GetVisualTreeDescendants().OfType<Microsoft.Maui.Controls.Switch>()).Single();
            Assert.Equal(!on, darkMode.IsToggled);
            var tabs = Tabs();
            var shown = IosHost.Host.Shown.Count;
            Post(() => darkMode.IsToggled = on);

            Assert.True(WaitFor(() => IosHost.Host.Shown.Skip(shown).LastOrDefault() == "//HamburgerMenuView/SettingsView"), string.Join(",", IosHost.Host.Shown.Skip(shown)));
            var reopened = Shown<SettingsViewModel>();
            Assert.NotSame(settings, reopened);
            Assert.Equal(on, reopened.DarkModeApplied);
            Assert.True(reopened.IsBackButtonVisible);
            Assert.Equal(on, Application.Current.Resources.MergedDictionaries.Any(theme => theme is JALTARIXDarkTheme));
            Assert.Empty(Tabs().Intersect(tabs));
            Assert.Equal(on, Preferences.Get("IsDarkModeEnabled", !on));
        }
    }
}
