// The shared client library (009) as another caller uses it: a service collection with
// AddLorsaRioApiClient and the API's base address, a log-in, then calls of the library's services,
// each printed with what came back.
//   dotnet run --project examples/LibraryExample [-- <API base address>]
// Without a base address it first starts the back-end stand-in (stubs/BackEnd) on a free port.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Shared.Client.Features.Click2Chat;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Details;
using SyleVel.LorsaRio.Shared.Client.Features.Quote;
using SyleVel.LorsaRio.Shared.Client.Features.Quote.Payment;
using SyleVel.LorsaRio.Shared.Client.Features.QuoteRouting.AgentLookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;
using SyleVel.LorsaRio.Shared.Client.Features.Endorsements;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Notifications;
using SyleVel.LorsaRio.Shared.Client.Features.Profile;
using SyleVel.LorsaRio.Shared.Client.Features.Tracking;
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using SyleVel.LorsaRio.Models.BusinessEntity.Account.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Request;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Bridge;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.MasterDataManagement;

namespace LibraryExample;

public static class Program
{
    /// <summary>
    /// Builds the service provider once, logs in, then calls each service in turn and prints the
    /// outcome. No result is checked before the next call, so a failed call does not stop the ones
    /// after it.
    /// </summary>
    public static async Task Main(string[] args)
    {
        // The first command-line argument, if one is given, is used as the API base address as it
        // stands.
        var baseAddress = args.FirstOrDefault();
        if (baseAddress is null)
        {
            // Port 0 lets the operating system choose a free port; the server then reports the
            // address it actually bound in Urls.
            var server = await BackEnd.BackEndServer.StartAsync(0);
            // The trailing slash matters. HttpClient resolves a relative path against a base
            // address by dropping everything after that address's last slash, so without it the
            // final path segment would be lost.
            baseAddress = server.Urls.First() + "/";
        }

        // The base address is the only setting supplied; keeping it in an in-memory collection
        // means no settings file is read.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ApiClient.ILorsaRioClient:BaseAddress"] = baseAddress,
        }).Build();
        // Logging, the API client, feature management and state management are all registered
        // before BuildServiceProvider. Registrations added after the provider is built would not
        // reach it.
        var services = new ServiceCollection().AddLogging().AddLorsaRioApiClient(configuration);
        services.AddFeatureManagement(configuration);
        // InMemoryStateManager is supplied for both type arguments.
        services.AddStateManagement<InMemoryStateManager, InMemoryStateManager>();
        var provider = services.BuildServiceProvider();

        // Runs before every other call. Its result is only printed, so the calls below still run
        // if the log-in failed.
        var login = await provider.GetRequiredService<ILoginService>().LoginUserAsync(new LoginRequestModel { UserName = "jsmith", Password = "Sunny-Day-2024" });
        Print("Log in as jsmith", login.Successful, login.Messages);


        // Quote, quote routing, lookup, validation and click-to-chat.
        var quote = await provider.GetRequiredService<IQuoteService>().SavePrimaryDriverAsync(new QuoteRequest<QuoteDriver>
        {
            Context = new QuoteContext { ZipCode = "78701", PlanCode = "B1", MediaCode = "WEB0001", BrandCode = "BT", QuoteType = "single_policy", Theme = "BelmeTo" },
            Data = new QuoteDriver
            {
                FirstName = "Dana", LastName = "Reyes", DriverBirthYear = 1990, DriverBirthMonth = 6, DriverBirthDay = 15, Gender = "F", MaritalStatus = "S",
                RelationshipToInsured = "I", DriverStatus = "R", Email = "dana.reyes@example.com", Address = new InsuredAddress { MailingAddress = "12 Elm St", City = "Austin", State = "TX", ZipCode = "78701" }
            }
        });
        // Null-conditional access keeps a missing Context from throwing; the quote number and
        // state then print as empty text.
        Print("Quote: save the named insured", quote.Successful, quote.Messages, $"quote {quote.Context?.QuoteNumber}, {quote.Context?.State}");
        var payment = new PaymentViewModel();
        // Success here means Validate returned no results for a freshly created model. Validate
        // runs twice: once for the flag and once for the messages.
        Print("Quote payment: auto-pay terms not accepted", !payment.Validate().Any(), payment.Validate().Select(r => r.ErrorMessage));
        var firm = await provider.GetRequiredService<IAgentProfileLookupService>().GetCompanyName(320);
        // Value is read with ?. so a failed lookup prints no firm name instead of throwing.
        Print("Agent profile: company name of firm 320", firm.Successful, firm.Messages, firm.Value?.FirmName);
        var makes = await provider.GetRequiredService<ILookupService>().GetVehicleMakesAsync("4100000001", 2021, "Auto");
        // When Value is null, the make names fall back to an empty sequence and the joined list
        // prints empty.
        Print("Lookup: vehicle makes of 2021", makes.Successful, makes.Messages, string.Join(", ", makes.Value?.VehicleMakes.Select(m => m.DisplayName) ?? Enumerable.Empty<string>()));
        var contact = await provider.GetRequiredService<ICompanyContactInfoService>().Get(101);
        Print("Company contact of rate manual 101", contact.Successful, contact.Messages, contact.Value);
        var zip = await provider.GetRequiredService<IValidationService>().ValidateZipCodeAsync("78701");
        // Only the city of the first city/state entry is printed; a null or empty list prints
        // nothing.
        Print("Validation: ZIP code 78701", zip.Successful, zip.Messages, zip.Value?.CityStateInfo?.FirstOrDefault()?.City);
        // The policy result is not checked; its Value goes straight into the chat availability
        // call below.
        var policy = await provider.GetRequiredService<IPolicyDetailsService>().GetShallowPolicyDetailsAsync("4100000001");
        var chat = await provider.GetRequiredService<IClick2ChatService>().GetAvailabilityAsync(policy.Value, "belmeto");
        // When an agent is available, the estimated wait is printed. Otherwise the unavailable
        // reasons are joined with spaces, and an empty collection of the same type stands in when
        // there are none.
        Print("Click to chat: availability for 4100000001", chat.Successful, chat.Messages, chat.Value?.IsAgentAvailable == true ? $"open, wait {chat.Value.EstimatedWaitTime} min" : string.Join(" ", chat.Value?.UnavailableReasons ?? new()));

        // Endorsements, endorsement bridge, household, profile, notifications and tracking.
        var user = await provider.GetRequiredService<StateManagerContainer>().Session.GetAsync<AuthenticatedUserModel>("User");
        // Uses the same policy number as the click-to-chat call above.
        var eligible = await provider.GetRequiredService<IEndorsementService>().IsPolicyEligibleForEndorsementsAsync("4100000001");
        Print("Endorsements: policy 4100000001 can be changed online", eligible.Successful, eligible.Messages, eligible.Value);
        // The effective date is seven days after today's date; a run on the 1st of a month asks
        // for the 8th. The user passed in is the one read from the session just above.
        var bridge = await provider.GetRequiredService<IEndorsementBridgeService>().GetBridgeUrlAsync(user, 5001,
            new EndorsementBridgeUrlRequestModel { Type = EndorsementType.AddVehicle, EffectiveDate = DateTime.Today.AddDays(7), IsQuoteOnly = false, SourceAppName = "LibraryExample" });
        Print("Endorsement bridge: link to add a vehicle", bridge.Successful, bridge.Messages, bridge.Value);
        var mail = await provider.GetRequiredService<IHouseholdService>().UndeliverableMailNotification("4100000001", "01");
        Print("Household: undeliverable mail", mail.Successful, mail.Messages, mail.Value?.HasUndeliverableMailNotification);
        var phones = await provider.GetRequiredService<IProfileService>().GetPhoneNumbersAsync(5001);
        // Each phone prints as its type then its number. A null Items list prints nothing.
        Print("Profile: phone numbers", phones.Successful, phones.Messages, string.Join(", ", phones.Items?.Select(p => $"{p.Type} {p.Number}") ?? Enumerable.Empty<string>()));
        var notifications = await provider.GetRequiredService<INotificationsService>().GetNotificationsAsync("4100000001", 5001, "");
        Print("Notifications", notifications.Successful, notifications.Messages, string.Join(" / ", notifications.Items?.Select(n => n.Message) ?? Enumerable.Empty<string>()));
        var tracked = await provider.GetRequiredService<ITrackingService>().SaveGeoLocationAsync(5001, 1,
            new GeoLocationModel { IPAddress = "127.0.0.1", Country = "US", State = "TX", City = "Austin" }, "LibraryExample");
        Print("Tracking: location saved", tracked.Successful, tracked.Messages);
        // The other calls of the services the app uses: log-in link, app versions, identity links,
        // master data, AME, requote, receipt, household document, welcome letter, life paperless and
        // an endorsement payment.
        var link = await provider.GetRequiredService<ILoginService>().GetBelmeToLoginUrlAsync(new LoginBelmeToRequest { UserName = "jsmith", Password = "Sunny-Day-2024" });
        // Uses the same user name and password as the first log-in, but asks for a log-in link
        // instead of a session.
        Print("Log-in link of the brand's web site", link.Successful, link.Messages, link.Value?.LoginUrl);
        var version = await provider.GetRequiredService<IApplicationUtilityService>().GetAppVersion(new AppVersionRequest { ApplicationName = AppName.BelmeTo, ApplicationPlatform = AppPlatform.iOS });
        // Prints the supported range as minimum .. latest. Either end prints empty when Value is
        // null.
        Print("App utility: BelmeTo on iOS", version.Successful, version.Messages, $"{version.Value?.MinimumVersion} .. {version.Value?.LatestVersion}");
        var linked = await provider.GetRequiredService<INisService>().GetUserPoliciesAsync("jsmith");
        Print("Identity service: policies of jsmith", linked.Successful, linked.Messages, string.Join(", ", linked.Items));
        var person = await provider.GetRequiredService<IMasterDataManagementService>().GetPersonKeyAsync(new PersonKeyRequest { FirstName = "John", LastName = "Smith", BirthDate = new DateTime(1985, 4, 12), Zip = "78701" });
        // This service's result exposes IsSuccessful where the other results expose Successful.
        Print("Master data: person key of John Smith", person.IsSuccessful, person.Messages, person.Value);
        // Kept in a variable because the AME, requote, household and payment calls below all use
        // it.
        var details = provider.GetRequiredService<IPolicyDetailsService>();
        var ame = await details.HasAMEPolicyAsync(24001);
        Print("Policy 24001 has AME", ame.Successful, ame.Messages, ame.Value);
        // A user built in place rather than read from the session. It carries only a user name and
        // an employee number.
        var staff = new AuthenticatedUserModel { UserName = "rdesk", EmployeeNumber = 24001 };
        // The details of policy 24002 are awaited inside the argument list, so they are fetched
        // before the requote check runs. Their Value is passed on without a check.
        var requote = await provider.GetRequiredService<IBridgeService>().IsRequoteEligible((await details.GetPolicyDetailsAsync(24002)).Value, "https://quote.example/requote", staff);
        Print("Bridge: cancelled policy 24002 can be requoted", requote.Successful, requote.Messages, requote.Value);
        var receipt = await provider.GetRequiredService<IGenerateDocumentService>().GenerateDocument("BelmeTo Insurance", "4100000001-0001", 120.50m, "Visa", "1111");
        // Prints the length of the returned Value; it prints empty when there is no Value.
        Print("Receipt as PDF", receipt.Successful, receipt.Messages, $"{receipt.Value?.Length} bytes");
        var household = (await details.GetShallowPolicyDetailsAsync("4100024003")).Value;
        // The household policy's details are fetched first, and their Value is passed on without a
        // check.
        var document = await provider.GetRequiredService<IDocumentsService>().DownloadPolicySummaryDocumentAsync(household, "24101");
        Print("Household policy 4100024003: declarations", document.Successful, document.Messages, $"{document.Value?.Length} base64 characters");
        var letter = await provider.GetRequiredService<IAutoPayService>().CreateAutoPayWelcomeLetterAsync(new WelcomeLetterJobIdRequest { IssuanceMode = "Endorsement", PolicyId = 24001 });
        Print("Automatic payments welcome letter for 24001", letter.Successful, letter.Messages);
        var life = await provider.GetRequiredService<IPaperlessEnrollmentService>().EnrollILifeAsync(24004, 900, 0, "tmarsh");
        Print("Paperless for life policy 24004", life.Successful, life.Messages);
        // A card payment method built in place for the endorsement payment below.
        var card = new PaymentMethodModel { Type = "card", CardNumber = "4111111111111111", ExpirationDate = new DateTime(2030, 3, 1), ZipCode = "78701", SecurityCode = "123", AccountHolderName = "John Smith" };
        // Policy 5001's details are awaited inside the argument list before the payment is sent.
        // The payment uses the card above and a user built in place rather than the session user.
        var change = await provider.GetRequiredService<IApplyPaymentService>().ApplyEndorsementPaymentAsync(new AuthenticatedUserModel { UserName = "jsmith", PolicyNumber = "4100000001" },
            (await details.GetPolicyDetailsAsync(5001)).Value, new PaymentModel { PolicyId = 5001, Amount = 25m, BundleId = "example-bundle", Method = card });
        Print("Payment of a policy change on 4100000001", change.Successful, change.Messages, change.Value);
    }

    /// <summary>
    /// Formats a line as call, then ok or failed, then the messages and the value. Null messages
    /// become empty and a null value prints as nothing, and TrimEnd removes the trailing spaces
    /// these leave. For example, Print("X", true, null) first builds "X: ok  " and then prints "X:
    /// ok".
    /// </summary>
    private static void Print(string call, bool successful, IEnumerable<string> messages, object value = null) =>
        Console.WriteLine($"{call}: {(successful ? "ok" : "failed")} {string.Join(" ", messages ?? Enumerable.Empty<string>())} {value}".TrimEnd());
}
