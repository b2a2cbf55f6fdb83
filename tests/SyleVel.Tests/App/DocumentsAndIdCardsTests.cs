using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;
using Mopups.Services;
using SyleVel.LorsaRio.MobileApps.Core.Controls;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Dashboard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.IDCard;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Notifications;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.PopUps;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.MobileApps.Core.Views.PopUps;
using Xunit;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.Tests.SharedClient;
using System.Threading.Tasks;

using static SyleVel.Tests.AppUnderTest;

namespace SyleVel.Tests
{
    // Policy documents and ID cards, through the app as started by AppUnderTest. jsmith's policy
    // 4100000001 has a declarations page (library index 101) and a contract (102); kpatel's
    // 4100014001 two cars and a fifth-wheel trailer; dnguyen's 4100014002 a motorhome and no ID cards.
    [Collection("App")]
    public class DocumentsAndIdCardsTests
    {
        private static T At<T>(Func<T, bool> ready = null) where T : class
        {
            Assert.True(WaitFor(() => IosHost.Host.CurrentPage?.BindingContext is T page && (ready == null || ready(page))), string.Join(",", IosHost.Host.Shown.TakeLast(3)));
            return (T)IosHost.Host.CurrentPage.BindingContext;
        }

        private static void Run(Action tap) => IosHost.Host.MainLoop.Post(tap);

        // The Policies tab, once it shows the policy's current term.
        private static PolicyDetailsViewModel PolicyDetails(string policyNumber)
        {
            Run(() => Shell.Current.GoToAsync("//PolicyDetailsView"));
            return At<PolicyDetailsViewModel>(d => d.SelectedPolicyTerm?.PolicyNumber == policyNumber);
        }

        private static string PdfText(string path)
        {
            var text = File.ReadAllText(path);
            Assert.StartsWith("%PDF-", text);
            return text;
        }

        private static PopUpViewModel Popup()
        {
            Assert.True(WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is GenericPopUpView));
            return ((GenericPopUpView)MopupService.Instance.PopupStack.Last()).ViewModel;
        }

        private static void LogInAs(string user, string password)
        {
            LogIn(AtLogin(), user, password);
            Assert.True(WaitFor(() => IosHost.Host.Shown.Last() == "//DashboardView"));
        }

        // Policy details > Documents > the declarations page: the stand-in's PDF is downloaded into
        // the app's folder and shown by the page's PDF view; Save Document opens the file. The contract
        // is downloaded from the contract route.
        [Fact]
        public void PolicyDocumentsAndContractsOpenAsTheStandInsPdfs()
        {
            LogInAs("jsmith", "Sunny-Day-2024");
            try
            {
                var details = PolicyDetails("4100000001");
                Assert.True(WaitFor(() => details.Documents?.Any(d => d.LibraryIndex == "101") == true && details.PolicyContracts?.Count == 1));
                Run(() => details.PolicyDocumentListPageCommand.Execute().Subscribe());
                var list = At<PolicyDocumentListViewModel>(l => l.Documents != null);
                Run(() => list.PolicyDocumentCommand.Execute(list.Documents.Single()).Subscribe());
                var document = At<PolicyDocumentViewModel>(d => d.PDF_Path != null);
                Assert.EndsWith("/Library/Document_101.pdf", document.PDF_Path);
                Assert.Contains("(Declarations Page)", PdfText(document.PDF_Path));
                Assert.Contains("(Policy 4100000001)", PdfText(document.PDF_Path));

                // The host draws nothing: the PDF view gets its handler from the app's registrations,
                // as the iOS renderer would give it, and its web view loads the file.
                var pdfView = IosHost.Host.CurrentPage.GetVisualTreeDescendants().OfType<PDFView>().Single();
                IElementHandler handler = null;
                Run(() => handler = pdfView.ToHandler(new MauiContext(Service<IServiceProvider>())));
                Assert.True(WaitFor(() => handler != null));
                Assert.Equal("file://" + document.PDF_Path, ((WebKit.WKWebView)handler.PlatformView).Url.ToString());

                Run(() => document.SaveDocumentCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => IosHost.Host.Opened.Contains("file://" + document.PDF_Path)));

                details = PolicyDetails("4100000001");
                Run(() => details.PolicyContractDocumentCommand.Execute(details.PolicyContracts.Single()).Subscribe());
                var contract = At<PolicyDocumentViewModel>(d => d.PDF_Path != null);
                Assert.EndsWith("/Library/Contract_102.pdf", contract.PDF_Path);
                Assert.Contains("(Texas Personal Auto Policy)", PdfText(contract.PDF_Path));
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // The dashboard's bell > the current term's notification > its action: the policy's documents.
        [Fact]
        public void CurrentTermNotificationOpensThePolicyDocuments()
        {
            LogInAs("jsmith", "Sunny-Day-2024");
            try
            {
                var dashboard = At<DashboardViewModel>(d => d.BellNotifications?.Contains(NotificationType.CurrentPolicy) == true);
                Run(() => dashboard.OpenNotificationsViewCommand.Execute().Subscribe());
                var notifications = At<NotificationsViewModel>(n => n.Notifications?.Any(m => m.Title == AppResources.ViewCurrentTerm) == true);
                Run(() => notifications.NotificationDetailCommand.Execute(notifications.Notifications.Single(m => m.Title == AppResources.ViewCurrentTerm)).Subscribe());
                var detail = At<NotificationDetailViewModel>(d => d.IsActionAvailable);
                Run(() => detail.NotificationCommand.Execute().Subscribe());
                var list = At<PolicyDocumentListViewModel>(l => l.Documents != null);
                Assert.Equal("101", list.Documents.Single().LibraryIndex);
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // With a trailer on the policy the cards come one per vehicle: each car's card holds that car
        // alone (each is downloaded and kept under its own unit) and Save Document opens it; the
        // trailer gets the app's RV message.
        [Fact]
        public void IdCardListOpensEachVehiclesOwnCardAndTheRvMessage()
        {
            LogInAs("kpatel", "Tall-Pines-2026");
            try
            {
                var details = PolicyDetails("4100014001");
                Assert.True(WaitFor(() => details.PolicyNumber == "#4100014001")); // the ID card rules have run
                Run(() => details.IDCardCommand.Execute().Subscribe());
                var list = At<IDCardsListViewModel>(l => l.Vehicles != null);
                Assert.Equal(new[] { "Civic", "F-150", "Montana" }, list.Vehicles.Select(v => v.Model));
                foreach (var (vehicle, other) in new[] { (0, 1), (1, 0) })
                {
                    Run(() => list.IDCardDetailsCommand.Execute(list.Vehicles[vehicle]).Subscribe());
                    var idCard = At<IDCardViewModel>(c => c.PDF_Path != null);
                    var card = PdfText(idCard.PDF_Path);
                    Assert.Contains($"{list.Vehicles[vehicle].Name}  VIN {list.Vehicles[vehicle].VehicleIdentificationNumber}", card);
                    Assert.DoesNotContain(list.Vehicles[other].VehicleIdentificationNumber, card);
                    Run(() => idCard.OpenToSaveCommand.Execute().Subscribe());
                    Assert.True(WaitFor(() => IosHost.Host.Opened.Contains("file://" + idCard.PDF_Path)));
                    Run(() => Shell.Current.GoToAsync(".."));
                    At<IDCardsListViewModel>();
                }

                Run(() => list.IDCardDetailsCommand.Execute(list.Vehicles[2]).Subscribe());
                var message = Popup();
                Assert.Equal(AppResources.NoIDCardPopupTitleInIDCardList, message.ConfigModel.Title);
                Run(() => message.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                Assert.Equal("//PolicyDetailsView/IDCardsListView", IosHost.Host.Shown.Last());
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // A policy not eligible for ID cards, with a motorhome: the dashboard's ID card tap shows the
        // app's message and asks the stand-in for no card.
        [Fact]
        public void PolicyWithoutIdCardsShowsTheMessageInsteadOfACard()
        {
            LogInAs("dnguyen", "Warm-Sand-2026");
            try
            {
                var dashboard = At<DashboardViewModel>(d => d.Policy?.PolicyNumber == "4100014002");
                Run(() => dashboard.IDCardCommand.Execute().Subscribe());
                var message = Popup();
                Assert.Equal(AppResources.NoIDCardPopupTitle, message.ConfigModel.Title);
                Assert.Equal(AppResources.NoIDCardPopupDescriptionForRVTrailers, message.ConfigModel.Description);
                Run(() => message.AcceptButtonCommand.Execute().Subscribe());
                Assert.True(WaitFor(() => !MopupService.Instance.PopupStack.Any()));
                Assert.Equal("//DashboardView", IosHost.Host.Shown.Last());
                Assert.DoesNotContain(BackEnd.BackEndServer.Store.IdCardJobs.Values, j => j.PolicyId == 14002);
            }
            finally
            {
                LogOutFromTheMenu();
            }
        }

        // No page of the app sends ID cards; the shared client's view model does: by e-mail (the policy's
        // address or another), mail or fax, each a request the stand-in keeps for kpatel's policy.
        [Fact]
        public async Task TheLibrarySendsIdCardsByEMailMailAndFax()
        {
            var services = await LibraryUnderTest.LoggedIn("kpatel", "Tall-Pines-2026");
            var session = services.GetRequiredService<IServiceOrchestrator>();
            await session.PopulatePolicyData();
            var policy = await session.GetDefaultPolicyAsync();
            var jobs = BackEnd.BackEndServer.Store.IdCardJobs;
            foreach (var (method, check) in new (string, Func<IDCardRequest, bool>)[]
                     {
                         ("Email", j => j is EmailIdCardPrintRequest e && e.EmailAddress == "cards@example.com" && e.UnitNumber == 2),
                         ("Mail", j => j is MailIdCardPrintRequest && j.UnitNumber == 2),
                         ("Fax", j => j is FaxIdCardPrintRequest f && f.faxNumber == "5125550142" && f.faxToName == "Body shop"),
                     })
            {
                var send = services.GetRequiredService<IIdCardsViewModel>();
                var request = send.SendRequestModel;
                (request.DeliveryMethod, request.VehicleNumber, request.UseAlternativeEmail, request.AlternativeEmail, request.FaxNumber, request.Attention) =
                    (method, 2, true, "cards@example.com", "5125550142", "Body shop");
                Assert.True(await send.SendIdCards(policy), method);
                Assert.Contains(jobs.Values, j => j.PolicyId == 14001 && check(j));
            }
        }
    }
}
