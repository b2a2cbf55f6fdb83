// Back-end stand-in for the app's REST API: the in-memory store the routes read and change,
// seeded from seed.json (users, policy terms with vehicles, drivers, coverages and billing,
// payments, claims, notifications, stores, each app's features, roadside requests and places).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments;
using SyleVel.LorsaRio.ExternalServices.UserPreferences;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility;
using SyleVel.LorsaRio.Models.BusinessEntity.Claims;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
using SyleVel.LorsaRio.Models.BusinessEntity.OptInOptOut.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement;
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;
using SyleVel.LorsaRio.Models.Enums;

namespace BackEnd;

public class Store
{
    public List<User> Users { get; set; } = new();
    public List<PolicyRecord> Policies { get; set; } = new();
    public List<StoreLocationInfo> Stores { get; set; } = new();
    public Dictionary<string, List<AppNameFeature>> AppFeatures { get; set; } = new();
    /// <summary>Which app serves which rate manual, and where each app is found.</summary>
    public List<AppStateRolloutDetail> AppRollouts { get; set; } = new();
    public List<AppPlatformUrl> AppUrls { get; set; } = new();
    /// <summary>The company's contact data for each rate manual.</summary>
    public List<CompanyContact> CompanyContacts { get; set; } = new();
    /// <summary>Bank names by routing number.</summary>
    public Dictionary<string, string> Banks { get; set; } = new();
    /// <summary>Web sites the app is sent to (self-service, claim reporting), by name.</summary>
    public Dictionary<string, string> Sites { get; set; } = new();
    /// <summary>Push channels opted in, by channel id.</summary>
    [JsonIgnore] public Dictionary<string, OptInOptOutPushRequest> PushChannels { get; } = new();
    /// <summary>The claims portal's tokens: the policy number each was given for.</summary>
    [JsonIgnore] public Dictionary<string, string> ClaimsPortalTokens { get; } = new();
    /// <summary>The signing site's tokens: the policy and the app's return URI each was given for.</summary>
    [JsonIgnore] public Dictionary<string, (int PolicyId, string ReturnUri)> ESignatureTokens { get; } = new();
    /// <summary>Id-card jobs started by the IDCard routes, by job id.</summary>
    [JsonIgnore] public Dictionary<System.Guid, IDCardRequest> IdCardJobs { get; } = new();
    /// <summary>Quotes started by the quote routes, by quote number (QuoteRoutes).</summary>
    [JsonIgnore] public Dictionary<int, QuoteRecord> Quotes { get; } = new();
    /// <summary>Open chat sessions: the policy or quote number by chat token (Click2ChatRoutes).</summary>
    [JsonIgnore] public Dictionary<string, string> ChatSessions { get; } = new();
    /// <summary>The time the routes go by (chat hours, quote dates).</summary>
    [JsonIgnore] public System.Func<System.DateTimeOffset> Clock { get; set; } = () => System.DateTimeOffset.Now;
    /// <summary>The versions of each app on each platform, by id (AppUtilityRoutes).</summary>
    public List<AppVersion> AppVersions { get; set; } = new();
    /// <summary>Single sign-on tokens given out with the brand's log-in link: the user name of each (LoginRoutes).</summary>
    [JsonIgnore] public Dictionary<string, string> SignOnTokens { get; } = new();
    /// <summary>Endorsement bundles paid: the payment's confirmation number by bundle id (EndorsementPaymentRoutes).</summary>
    [JsonIgnore] public Dictionary<string, string> BundlePayments { get; } = new();
    /// <summary>Automatic-payment welcome letters to print, by job id (DocumentRoutes).</summary>
    [JsonIgnore] public Dictionary<System.Guid, SyleVel.LorsaRio.Models.BusinessEntity.Household.Request.WelcomeLetterJobIdRequest> WelcomeLetterJobs { get; } = new();
    /// <summary>Reference data of the quote, lookup and chat routes: lookups.json beside the binary.</summary>
    [JsonIgnore] public LookupData Lookups => _lookups ??= LookupData.Load(Path.Combine(System.AppContext.BaseDirectory, "lookups.json"));
    private LookupData _lookups;
    /// <summary>Policy changes (endorsement bundles) opened by the endorsement routes, by key.</summary>
    [JsonIgnore] public Dictionary<string, BundleRecord> Bundles { get; } = new();
    /// <summary>The coverages a policy change may add, with their limits.</summary>
    public List<CoverageOffer> CoverageOffers { get; set; } = new();
    /// <summary>The underwriting questions a policy change asks for each vehicle or driver it adds.</summary>
    public List<QuestionTemplate> UnderwritingQuestions { get; set; } = new();
    /// <summary>Where no physical-damage coverage is written for now: a state and its ZIP code prefixes.</summary>
    public List<Moratorium> Moratoriums { get; set; } = new();
    /// <summary>The agents whose customers take automated calls.</summary>
    public List<int> CalloutAgents { get; set; } = new();
    /// <summary>The roadside dispatch provider's service types, intake questions and the providers it sends, in turn.</summary>
    public List<ServiceType> RoadsideServiceTypes { get; set; } = new();
    public List<RoadsideQuestion> RoadsideQuestions { get; set; } = new();
    public List<Provider> RoadsideProviders { get; set; } = new();
    /// <summary>Roadside requests submitted, in the order they came.</summary>
    [JsonIgnore] public List<RoadsideRequest> RoadsideRequests { get; } = new();
    /// <summary>The places the address search (PlacesRoutes) finds.</summary>
    public List<Place> Places { get; set; } = new();

    public static Store Load(string path) => JsonSerializer.Deserialize<Store>(File.ReadAllText(path), BackEndServer.Json);

    public User User(string userName) =>
        Users.FirstOrDefault(u => string.Equals(u.UserName, userName?.Trim(), System.StringComparison.OrdinalIgnoreCase));

    public List<User> UsersOf(string policyNumber) => Users.Where(u => u.PolicyNumbers.Contains(policyNumber?.Trim())).ToList();

    public PolicyRecord Policy(int policyId) => Policies.FirstOrDefault(p => p.PolicyId == policyId);

    public List<PolicyRecord> Terms(string policyNumber) => Policies.Where(p => p.PolicyNumber == policyNumber?.Trim()).ToList();

    /// <summary>The current term of a policy number, else its first term.</summary>
    public PolicyRecord Policy(string policyNumber) => Terms(policyNumber).OrderBy(p => p.Term != PolicyTerm.Current).FirstOrDefault();

    /// <summary>
    /// The identity check of registration and forgot password: last name and birth date
    /// (MM/dd/yyyy) of the named insured, or, for a business, its name and ZIP code.
    /// </summary>
    public static bool Matches(PolicyRecord policy, string lastName, string dob, string businessName, string zipCode)
    {
        var contact = policy.PolicyInfo.ContactInformation;
        if (!string.IsNullOrEmpty(businessName))
            return string.Equals(policy.PolicyInfo.SubData?.BusinessName, businessName.Trim(), System.StringComparison.OrdinalIgnoreCase)
                   && contact.HomeAddress?.ZipCode == zipCode?.Trim();
        return string.Equals(contact.LastName, lastName?.Trim(), System.StringComparison.OrdinalIgnoreCase)
               && contact.Dob?.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) == dob?.Replace('-', '/');
    }
}

public class CompanyContact
{
    public int RateManual { get; set; }
    public string PhoneNumber { get; set; }
    public string Email { get; set; }
    public string WebSiteUrl { get; set; }
}

/// <summary>One version record of an app on a platform: the oldest version it still serves and the latest.</summary>
public class AppVersion
{
    public int AppVersionId { get; set; }
    public string ApplicationName { get; set; }
    public string AppPlatform { get; set; }
    public string MinimumVersion { get; set; }
    public string LatestVersion { get; set; }
    public bool AppTemporarilyDown { get; set; }
    public System.DateTime LatestVersionDateAdded { get; set; }
}

/// <summary>A sign-in account: its credentials, contact data and the policies it holds.</summary>
public class User
{
    public string UserName { get; set; }
    public string Password { get; set; }
    public string EmailAddress { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Phone { get; set; }
    public int EmployeeNumber { get; set; }
    public List<string> PolicyNumbers { get; set; } = new();
}

/// <summary>One term of a policy, with what the app reads about it.</summary>
public class PolicyRecord
{
    public PolicyTerm Term { get; set; }
    public PolicyTypeEnum PolicyType { get; set; }
    public int AccountHolderId { get; set; }
    public PolicyInfo PolicyInfo { get; set; }
    public List<PaymentHistoryInfo> PaymentHistory { get; set; } = new();
    public List<SavedCreditCardInfo> SavedCreditCards { get; set; } = new();
    public List<SavedECheckInfo> SavedEChecks { get; set; } = new();
    public List<ScheduledInfo> Schedule { get; set; } = new();
    public List<Claim> Claims { get; set; } = new();
    public List<NotificationInfo> Notifications { get; set; } = new();
    /// <summary>The policy's documents; those of file type Contract are its contracts.</summary>
    public List<PolicyDocsInfo> Documents { get; set; } = new();
    /// <summary>The state of the policy's document signing: None when nothing waits for a signature.</summary>
    public EsigNotification ESignature { get; set; } = EsigNotification.None;
    /// <summary>What it takes to reinstate the policy once cancelled; none for a policy in force.</summary>
    public GetReinstatementDetailsResponse Reinstatement { get; set; }
    /// <summary>The account of its automatic payments while the policy is enrolled (SubData.IsEnrolledInAutoPay).</summary>
    public AutoPayAccount AutoPay { get; set; }
    /// <summary>The changes made to the policy, oldest first (a finished endorsement adds one).</summary>
    public List<EndorsementHistoryRecord> EndorsementHistory { get; set; } = new();
    /// <summary>The text campaigns each phone of the policy takes.</summary>
    public List<TextingPhoneInfo> TextCampaigns { get; set; } = new();
    /// <summary>Notes written on the policy.</summary>
    public List<AddPolicyNoteRequest> Notes { get; set; } = new();
    /// <summary>Marketing data saved for the policy (where its visitors come from and what they did).</summary>
    public List<SaveMarketingInfoDataRequest> MarketingInfo { get; set; } = new();
    /// <summary>A household policy's structures billed to the mortgage company.</summary>
    public List<StructureWithMortgageeBill> MortgageeBills { get; set; } = new();
    /// <summary>Mail to the insured that came back undeliverable, until the mailing address is changed.</summary>
    public UndeliverableMail UndeliverableMail { get; set; }

    [JsonIgnore] public int PolicyId => PolicyInfo.CoreDetails.PolicyId ?? 0;
    [JsonIgnore] public string PolicyNumber => PolicyInfo.CoreDetails.PolicyNumber;
    [JsonIgnore] public BillingDetails Billing => PolicyInfo.BillingDetails;
}

/// <summary>A roadside request as the dispatch provider keeps it: open until it is cancelled.</summary>
public class RoadsideRequest
{
    public string CallIDX { get; set; }
    public NsdCustomerServiceRequest Request { get; set; }
    public Provider Provider { get; set; }
    public System.DateTime DispatchedAt { get; set; }
    public NsdCancelServiceRequest Cancellation { get; set; }
    [JsonIgnore] public bool IsOpen => Cancellation is null;
}

/// <summary>A place the address search finds: its name, address and position.</summary>
public class Place
{
    public string PlaceId { get; set; }
    public string Name { get; set; }
    public string Address { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}
