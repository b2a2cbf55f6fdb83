/*
 * Tests shared-client calls that the app's own screens never make, by taking services from a fresh
 * provider per test and checking the session state and the back-end store they change. The
 * policies, users and documents all come from one static store, so tests that change it either
 * undo the change or use values unique to the run. The "App" collection makes xUnit run these
 * tests one after another rather than in parallel with others in that collection.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;
using SyleVel.LorsaRio.Shared.Client.Features.Account.QuickPay;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Bridge;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Details;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.MasterDataManagement;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    /// <summary>
    /// The calls of the shared client's services that the app itself never makes (the other log-ins,
    /// app versions and features, the identity service's policy links, master data, AME and requote,
    /// receipts, household documents, the welcome letter, life paperless, endorsement payments), as
    /// another caller makes them, against the back-end stand-in. Seed: nquinn (policy 4100024001),
    /// staff rdesk, policies 4100024002 (cancelled), 4100024003 (household), 4100024004 (life).
    /// </summary>
    [Collection("App")]
    public class RemainingCallsTests
    {
        /// <summary>
        /// Reads the stored record straight from the back-end store, without going through the
        /// client, so a test can check what a call actually saved.
        /// </summary>
        private static BackEnd.PolicyRecord Stored(int policyId) => BackEnd.BackEndServer.Store.Policy(policyId);

        /// <summary>
        /// Reads the "User" entry that each login writes into session state; tests read it again
        /// after every login because the next login replaces it.
        /// </summary>
        private static async Task<AuthenticatedUserModel> SessionUser(IServiceProvider services) =>
            await services.GetRequiredService<StateManagerContainer>().Session.GetAsync<AuthenticatedUserModel>("User");

        [Fact]
        public async Task OtherLogInsMatchTheInsuredAndASignOnTokenServesOnce()
        {
            var services = LibraryUnderTest.Services();
            var login = services.GetRequiredService<ILoginService>();
            // A last name that differs from the insured's yields exactly one message, the back
            // end's no-match text, rather than an exception.
            var wrongName = await login.LoginQuickPayAsync(new QuickPayLoginRequestModel { PolicyNumber = "4100024001", LastName = "Quincy" });
            Assert.Equal(BackEnd.AccountRoutes.NoMatch, wrongName.Messages.Single());
            // The test expects a lower-case last name with a trailing space to match, so the
            // comparison must ignore case and surrounding whitespace.
            Assert.True((await login.LoginQuickDocsAsync(new QuickPayLoginRequestModel { PolicyNumber = "4100024001", LastName = "quinn " })).Successful);
            // A quick-docs login stores a session user under a fixed quick-pay user name, with the
            // Insured, QuickPay and QuickDocs claim flags combined.
            Assert.Equal(("CSSQuickPay", "4100024001", UserClaim.Insured | UserClaim.QuickPay | UserClaim.QuickDocs),
                ((await SessionUser(services)).UserName, (await SessionUser(services)).PolicyNumber, (await SessionUser(services)).Claims));

            // A wrong password gives an unsuccessful result, so no token or link is produced.
            Assert.False((await login.GetBelmeToLoginUrlAsync(new LoginBelmeToRequest { UserName = "nquinn", Password = "wrong" })).Successful);
            var link = (await login.GetBelmeToLoginUrlAsync(new LoginBelmeToRequest { UserName = "nquinn", Password = "Green-Field-2026" })).Value;
            // The returned login URL carries the issued token as its token query parameter, next
            // to the application name.
            Assert.Equal(($"https://www.belmeto.example/login?token={link.JWToken}", "BelmeTo"), (link.LoginUrl, link.ApplicationName));
            Assert.True((await login.SingleSignOnAsync(new SingleSignOnRequestModel { AccessToken = link.JWToken })).Successful);
            Assert.Equal(("nquinn", UserClaim.Insured | UserClaim.SSO), ((await SessionUser(services)).UserName, (await SessionUser(services)).Claims));
            // The token has already been spent on the sign-on above, so using it again for a
            // quick-pay sign-on is refused.
            Assert.False((await login.SingleSignOnQuickPayAsync(new SingleSignOnRequestModel { AccessToken = link.JWToken })).Successful);

            var staff = (await login.GetBelmeToLoginUrlAsync(new LoginBelmeToRequest { UserName = "rdesk", Password = "Front-Desk-2026" })).Value;
            // A staff token together with an insured's policy number as InstanceId opens a session
            // on that policy.
            Assert.True((await login.LoginAsInsuredAsync(new SingleSignOnRequestModel { AccessToken = staff.JWToken, InstanceId = "4100024001" })).Successful);
            var asInsured = await SessionUser(services);
            // The session keeps the staff user name and employee number but takes the insured's
            // policy number, and holds only the InternalAgent claim.
            Assert.Equal(("rdesk", 24001, "4100024001", UserClaim.InternalAgent), (asInsured.UserName, asInsured.EmployeeNumber, asInsured.PolicyNumber, asInsured.Claims));
            var insuredToken = (await login.GetBelmeToLoginUrlAsync(new LoginBelmeToRequest { UserName = "nquinn", Password = "Green-Field-2026" })).Value.JWToken;
            // An insured's own token cannot be used to sign in as an insured; only staff tokens
            // pass this check.
            var refused = await login.LoginAsInsuredAsync(new SingleSignOnRequestModel { AccessToken = insuredToken, InstanceId = "4100024001" });
            Assert.Equal("Only staff sign in as an insured.", refused.Messages.Single());
        }

        [Fact]
        public async Task AppVersionsAndFeatureSwitchesComeFromTheStoreAndAnUnknownOneFails()
        {
            var utility = LibraryUnderTest.Services().GetRequiredService<IApplicationUtilityService>();
            // The version record is found by the pair of application name and platform.
            var version = await utility.GetAppVersion(new AppVersionRequest { ApplicationName = AppName.BelmeTo, ApplicationPlatform = AppPlatform.Android });
            Assert.Equal((24002, "3.0.0", "3.4.0"), (version.Value.AppVersionId, version.Value.MinimumVersion, version.Value.LatestVersion));
            // A lookup by id reaches the same records; this one is flagged as temporarily down.
            Assert.True((await utility.GetAppVersionById(24004)).Value.AppTemporarilyDown);
            Assert.True((await utility.IsFeatureEnabled(AppName.R2B, "RateManualRouting")).Value.Enabled);
            Assert.False((await utility.IsFeatureEnabled(AppName.R2B, "CompanyContactInfo")).Value.Enabled);

            // An unknown id gives an unsuccessful result with a null value rather than throwing.
            var unknown = await utility.GetAppVersionById(1);
            Assert.False(unknown.Successful);
            Assert.Null(unknown.Value);
            // Feature switches are keyed by application and name together, so a name known under
            // one application fails under another.
            Assert.False((await utility.IsFeatureEnabled(AppName.RSS, "RateManualRouting")).Successful);
        }

        [Fact]
        public async Task TheIdentityServiceLinksAndUnlinksAPolicyOnce()
        {
            var nis = LibraryUnderTest.Services().GetRequiredService<INisService>();
            var link = new NisPolicy { UserId = "nquinn", PolicyNumber = "4100024002" };
            // The finally block removes the link even when an assertion fails, so the shared store
            // is back to its seeded links for the other tests.
            try
            {
                Assert.True((await nis.AssociateUserPolicyAsync(link)).Successful);
                Assert.Equal(new[] { "4100024001", "4100024002" }, (await nis.GetUserPoliciesAsync("nquinn")).Items);
                // Linking the same policy again fails with a message instead of adding a
                // duplicate.
                Assert.Equal("The policy is already linked to the user.", (await nis.AssociateUserPolicyAsync(link)).Messages.Single());
            }
            finally
            {
                Assert.True((await nis.RemoveUserPolicyAsync(link)).Successful);
            }
            // Checks the store directly, so the removal is proven to have been saved and not just
            // reported.
            Assert.Equal(new[] { "4100024001" }, BackEnd.BackEndServer.Store.User("nquinn").PolicyNumbers);
            // Removing a link that no longer exists is unsuccessful.
            Assert.False((await nis.RemoveUserPolicyAsync(link)).Successful);
            Assert.Equal("User not found.", (await nis.GetUserPoliciesAsync("nobody")).Messages.Single());
        }

        [Fact]
        public async Task MasterDataFindsTheInsuredsPersonKeyAndNoOtherPerson()
        {
            var masterData = LibraryUnderTest.Services().GetRequiredService<IMasterDataManagementService>();
            var person = new PersonKeyRequest { FirstName = "Nora", LastName = "Quinn", BirthDate = new DateTime(1988, 2, 14), Zip = "78701" };
            var key = await masterData.GetPersonKeyAsync(person);
            Assert.Equal((true, "72401"), (key.IsSuccessful, key.Value));
            // Moving the birth date by one day is enough to lose the match, so all the fields have
            // to agree exactly.
            person.BirthDate = new DateTime(1988, 2, 15);
            // This result type reports IsSuccessful rather than Successful; a failed lookup leaves
            // Value null.
            var none = await masterData.GetPersonKeyAsync(person);
            Assert.False(none.IsSuccessful);
            Assert.Null(none.Value);
        }

        [Fact]
        public async Task AnAncillaryAmeProductMakesAnAmePolicy()
        {
            var details = LibraryUnderTest.Services().GetRequiredService<IPolicyDetailsService>();
            Assert.True((await details.HasAMEPolicyAsync(24001)).Value);
            Assert.False((await details.HasAMEPolicyAsync(24002)).Value);
            // An unknown policy id is a failure, not simply a false answer.
            Assert.False((await details.HasAMEPolicyAsync(999)).Successful);
        }

        [Fact]
        public async Task OnlyACancelledPolicyGetsARequoteLink()
        {
            var services = LibraryUnderTest.Services();
            var bridge = services.GetRequiredService<IBridgeService>();
            var details = services.GetRequiredService<IPolicyDetailsService>();
            // The staff user is built by hand here; the bridge calls receive it as an argument and
            // never read the session.
            var staff = new AuthenticatedUserModel { UserName = "rdesk", EmployeeNumber = 24001 };
            var cancelled = (await details.GetPolicyDetailsAsync(24002)).Value;
            Assert.True((await bridge.IsRequoteEligible(cancelled, "https://quote.example/requote", staff)).Value);
            var requote = await bridge.GetRequoteBridge(cancelled, "https://quote.example/requote", staff);
            // The redirect URL is the given base URL followed by query parameters taken from the
            // policy details and the calling user.
            Assert.Equal("https://quote.example/requote?policyId=24002&planCode=B1&state=TX&zipCode=78703&mediaCode=WEB0001&agentId=900",
                requote.Value.ReQuoteRedirectURL);

            var active = (await details.GetPolicyDetailsAsync(24001)).Value;
            // Giving the active policy's details a cancellation date does not make it eligible, so
            // eligibility does not rest on that field alone.
            active.CancellationDate = new DateTime(2026, 12, 1);
            Assert.False((await bridge.IsRequoteEligible(active, "https://quote.example/requote", staff)).Value);
            var refused = await bridge.GetRequoteBridge(active, "https://quote.example/requote", staff);
            Assert.Equal((false, "Only a cancelled policy can be requoted."), (refused.Successful, refused.Messages.Single()));
        }

        [Fact]
        public async Task AReceiptIsRenderedAsAPdfOfItsLinesAndNeedsItsConfirmationNumber()
        {
            var documents = LibraryUnderTest.Services().GetRequiredService<IGenerateDocumentService>();
            // The arguments are the company line, the confirmation number, the amount, the payment
            // type and the last four digits.
            var receipt = await documents.GenerateDocument("BelmeTo Insurance", "4100024001-0007", 42.5m, "Visa", "1111");
            Assert.True(receipt.Successful);
            // Latin-1 maps each PDF byte to one character, so the text operators can be searched
            // as a plain string.
            var pdf = Encoding.Latin1.GetString(receipt.Value.ToArray());
            Assert.StartsWith("%PDF-1.4", pdf);
            // Each receipt line is written as a PDF text-show operator followed by a line move.
            Assert.Contains("(BelmeTo Insurance) Tj T*\n(Confirmation number 4100024001-0007) Tj T*", pdf);
            // The decimal 42.5 is shown as $42.50 in both the payment line and the total.
            Assert.Contains("(Visa Account ending in: 1111 $42.50) Tj T*\n(Total $42.50) Tj T*", pdf);
            // An empty confirmation number makes generation fail.
            Assert.False((await documents.GenerateDocument("BelmeTo Insurance", "", 42.5m, "Visa", "1111")).Successful);
        }

        [Fact]
        public async Task AHouseholdPolicysSummaryDocumentComesFromTheHouseholdSite()
        {
            var services = LibraryUnderTest.Services();
            // The shallow details are fetched by policy number and are then passed as they are to
            // the documents service.
            var household = (await services.GetRequiredService<IPolicyDetailsService>().GetShallowPolicyDetailsAsync("4100024003")).Value;
            var documents = services.GetRequiredService<IDocumentsService>();
            var declarations = await documents.DownloadPolicySummaryDocumentAsync(household, "24101");
            Assert.True(declarations.Successful);
            // The document arrives as a Base64 string, so it is decoded before its PDF text is
            // searched.
            Assert.Contains("(Homeowners Declarations) Tj T*\n(Policy 4100024003) Tj T*\n(Insured: Iris Vale)", Encoding.Latin1.GetString(Convert.FromBase64String(declarations.Value)));
            // The same policy with a different second argument gets no document.
            Assert.False((await documents.DownloadPolicySummaryDocumentAsync(household, "19101")).Successful);
        }

        [Fact]
        public async Task TheWelcomeLetterIsQueuedOnlyForAPolicyOnAutomaticPayments()
        {
            var autoPay = LibraryUnderTest.Services().GetRequiredService<IAutoPayService>();
            // The policy 24001 is expected to be on automatic payments; the endorsement number
            // goes into the request along with it.
            var letter = new WelcomeLetterJobIdRequest { IssuanceMode = "Endorsement", PolicyId = 24001, EndorsementNumber = 1 };
            Assert.True((await autoPay.CreateAutoPayWelcomeLetterAsync(letter)).Successful);
            // The job is checked in the store's queued jobs by policy id, because the call's own
            // result is not inspected here.
            Assert.Contains(letter.PolicyId, BackEnd.BackEndServer.Store.WelcomeLetterJobs.Values.Select(j => j.PolicyId));
            // A policy that is not enrolled in automatic payments is refused and no job is queued
            // for it.
            var refused = await autoPay.CreateAutoPayWelcomeLetterAsync(new WelcomeLetterJobIdRequest { IssuanceMode = "Endorsement", PolicyId = 24002 });
            Assert.Equal("The policy is not enrolled in automatic payments.", refused.Messages.Single());
        }

        [Fact]
        public async Task LifePaperlessEnrollsOnlyALifePolicy()
        {
            var paperless = LibraryUnderTest.Services().GetRequiredService<IPaperlessEnrollmentService>();
            // A non-life policy is refused with a message.
            Assert.Equal("The policy is not a life policy.", (await paperless.EnrollILifeAsync(24001, 900, 0, "nquinn")).Messages.Single());
            // After that refusal the stored delivery method is still Mail, so nothing was saved.
            Assert.Equal("Mail", Stored(24001).PolicyInfo.SubData.DocumentDeliveryMethod);
            Assert.True((await paperless.EnrollILifeAsync(24004, 900, 0, "tmarsh")).Successful);
            // Enrolling sets delivery to Email and clears the eligibility flag, so the policy no
            // longer shows as able to enroll.
            Assert.Equal(("Email", false), (Stored(24004).PolicyInfo.SubData.DocumentDeliveryMethod, Stored(24004).PolicyInfo.SubData.IsEligibleForEnrollGopaperless));
        }

        [Fact]
        public async Task AnEndorsementBundleIsPaidOnceAndLowersTheBalance()
        {
            var services = LibraryUnderTest.Services();
            var policy = (await services.GetRequiredService<IPolicyDetailsService>().GetPolicyDetailsAsync(24001)).Value;
            var payments = services.GetRequiredService<IApplyPaymentService>();
            var user = new AuthenticatedUserModel { UserName = "nquinn", PolicyNumber = "4100024001" };
            var card = new PaymentMethodModel
            {
                Type = "card", CardNumber = "4111111111111111", ExpirationDate = new DateTime(2030, 3, 1), ZipCode = "78701", SecurityCode = "123",
                AccountHolderName = "Nora Quinn"
            };
            // A new Guid in the bundle id keeps each run apart from earlier ones in the shared
            // store, where a reused id would be refused as already paid.
            var payment = new PaymentModel { PolicyId = 24001, Amount = 40m, BundleId = $"B-{Guid.NewGuid():N}", Method = card };
            // The balance is read before paying, so the assertion below holds whatever earlier
            // tests left behind.
            var balance = Stored(24001).Billing.RemainingBalanceAmount;

            var paid = await payments.ApplyEndorsementPaymentAsync(user, policy, payment);
            // The joined messages are the assertion's failure text, so a refused payment shows
            // why.
            Assert.True(paid.Successful, string.Join(" ", paid.Messages));
            Assert.Equal(paid.Value, BackEnd.BackEndServer.Store.BundlePayments[payment.BundleId]);
            // A starting balance of B must end up as B minus 40 after one payment of 40.
            Assert.Equal(balance - 40m, Stored(24001).Billing.RemainingBalanceAmount);
            // Sending the same bundle id again is refused, so a policy change is paid at most
            // once.
            Assert.Equal("That policy change is paid already.", (await payments.ApplyEndorsementPaymentAsync(user, policy, payment)).Messages.Single());
        }
    }
}
