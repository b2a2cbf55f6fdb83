/*
 * Loads a signed-in user's policy terms, policy details, billing details and homeowner mortgage
 * bill structures from several services, caches each result in the session, and later reads them
 * back from there. PopulatePolicyData has to run first, because it writes the "Terms" list and the
 * per-term policy entries that the billing, mortgage, refresh and default-policy methods read. The
 * default policy is the user's own policy number at its highest-priority term. The Refresh methods
 * fetch one policy id again and overwrite its session entry. LogoutAsync wipes everything this
 * class stored.
 */
using AutoMapper;
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;
using SyleVel.LorsaRio.Shared.Client.Features.Household;
using SyleVel.LorsaRio.Shared.Client.Features.Household.MortgageBillStructure;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Details;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.MasterDataManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms;

namespace SyleVel.LorsaRio.Shared.Client.Core.Services;

/// <summary>
/// This orchestrator coordinates the fetching of policy related data across multiple services
/// and stores the results in the session.
/// </summary>
public class ServiceOrchestrator : BaseService, IServiceOrchestrator
{
    /// <summary>
    /// The session store is the only state shared between calls; every populate method writes to it
    /// and every getter reads from it.
    /// </summary>
    private readonly StateManagerContainer state;
    private readonly IPolicyTermsService policyTermsService;
    private readonly IPolicyDetailsService policyDetailsService;
    private readonly IBillingDetailsService billingDetailsService;
    private readonly IReinstatementDetailsService reinstatementDetailsService;
    private readonly IEndorsementBridgeService endorsementBridgeService;
    private readonly IApplicationUtilityService appUtilityService;
    private readonly IMasterDataManagementService masterDataManagementService;
    private readonly IHouseholdService householdService;

    /// <summary>
    /// Term Priority have to be in order of when is displayed and picked first
    /// If new terms are added, this needs to be updated
    /// </summary>
    private readonly List<PolicyTerm> TermPriority = [PolicyTerm.Current, PolicyTerm.Previous, PolicyTerm.Renewal];

    /// <summary>
    /// Only stores the injected services; nothing is called or checked here.
    /// </summary>
    public ServiceOrchestrator(
        StateManagerContainer state,
        IPolicyTermsService policyTermsService,
        IPolicyDetailsService policyDetailsService,
        IBillingDetailsService billingDetailsService,
        IReinstatementDetailsService reinstatementDetailsService,
        IEndorsementBridgeService endorsementBridgeService,
        IApplicationUtilityService appUtilityService,
        IMasterDataManagementService masterDataManagementService,
        IHouseholdService householdService)
    {
        this.state = state;
        this.policyTermsService = policyTermsService;
        this.policyDetailsService = policyDetailsService;
        this.billingDetailsService = billingDetailsService;
        this.reinstatementDetailsService = reinstatementDetailsService;
        this.endorsementBridgeService = endorsementBridgeService;
        this.appUtilityService = appUtilityService;
        this.masterDataManagementService = masterDataManagementService;
        this.householdService = householdService;
    }

    /// <summary>
    /// This method figures out which app the user needs to be on for navigation
    /// and makes a call for RateManuals if an appName is given
    /// If it's an HO policy, it sets the 'ClientProduct' value in the session.
    /// </summary>
    public async Task<ValueResponse<HasValidRateManualResponse>> EnforcePolicyRoutingAsync(string appName = "")
    {
        // Get the user from session
        var user = await state.Session.GetAsync<AuthenticatedUserModel>("User");

        // Get the current policy
        var policyResponse = await policyDetailsService.GetShallowPolicyDetailsAsync(user.PolicyNumber);
        // On failure the policy service's messages are passed on, and neither ClientProduct nor
        // the rate manual is touched.
        if (!policyResponse.Successful)
        {
            return new ValueResponse<HasValidRateManualResponse>
            {
                Successful = false,
                Messages = policyResponse.Messages,
            };
        }

        // Check if the policy is an HO policy and set the client product if it is
        var policy = policyResponse.Value;
        // A SiteName of "HO" marks a household policy; for any other site ClientProduct is left as
        // it already is in the session.
        if (policy.SiteName == "HO")
        {
            await state.Session.SetAsync("ClientProduct", "3");
        }

        // If navigating to another app, check rates
        if (!string.IsNullOrEmpty(appName))
        {
            // The rate-manual response is returned unchanged, so its Successful flag decides the
            // routing outcome.
            return await appUtilityService.HasValidRateManual(appName, user.PolicyNumber);
        }

        // With no appName, only the policy lookup and the HO check run, and a value-less success
        // is returned.
        return GenericSuccessResponse<ValueResponse<HasValidRateManualResponse>>();
    }

    /// <summary>
    /// This method builds the shallow policy model,
    /// and makes a call for endorsement eligibility.
    /// </summary>
    protected async Task<IPolicy> BuildPolicyModel(IPolicy policy, PolicyTerm term)
    {
        // The term is set first so the cached policy carries it; the same instance is changed in
        // place and returned.
        policy.Term = term;
        // Only plain PolicyModel instances get an eligibility check; HouseholdPolicyModel and
        // other IPolicy types keep their flag as it is.
        if (policy is PolicyModel && policy is not HouseholdPolicyModel)
        {
            var hasValidRateManual = await endorsementBridgeService.IsPolicyEligibleForEndorsements(policy.PolicyNumber);
            // If the eligibility call fails, IsEligibleForEndorsements keeps its earlier value.
            if (hasValidRateManual.Successful)
            {
                policy.Flags.IsEligibleForEndorsements = hasValidRateManual.Value;
            }
        }

        return policy;
    }

    public async Task<string> GetAppNameByRateManual(int rateManual)
    {
        // On success the AppName of the first rollout is returned, or null when the list is empty;
        // on failure the ToString text of a generic response object is returned.
        var response = await appUtilityService.GetAppNameByRateManual(rateManual);
        return response.Successful ? response.Value.AppStateRollouts.FirstOrDefault()?.AppName : GenericSuccessResponse<GenericResponse>().ToString();
    }
    #region Populate Methods
    public async Task<GenericResponse> PopulatePolicyData()
    {
        var user = await state.Session.GetAsync<AuthenticatedUserModel>("User");
        // One terms request per policy number on the user, all run at the same time.
        var termsResponse = await Task.WhenAll(user.PolicyNumbers.Select(policyTermsService.GetPolicyTermsAsync));
        // The method fails only when every terms request failed, and then it reports the internal
        // errors gathered from all of them; a partial success carries on.
        if (!termsResponse.Any(t => t.Successful))
        {
            return GenericResponse.AsFailure(
                ["An unexpected error occured loading policy terms."],
                [.. termsResponse.SelectMany(t => t.InternalErrors)]);
        }

        // Within each response only the first item per PolicyTerm is kept, so two Current entries
        // for one policy collapse to one.
        var terms = termsResponse.SelectMany(p => p.Items!
            .GroupBy(t => t.PolicyTerm)
            .Select(t => t.First()));
        await Task.WhenAll(terms.Select(async term =>
        {
            // Detail calls run at the same time, one per term; a failed call returns early, so
            // that term gets no cached policy entry but still appears in Terms.
            var policyResponse = await policyDetailsService.GetPolicyDetailsAsync(term.PolicyId);
            if (!policyResponse.Successful)
            {
                return;
            }

            var policy = policyResponse.Value;
            // Copies the product onto the term model, which is saved with the Terms list.
            term.Product = policy.Product;
            // Replaces the HTML entity for an en dash with a hyphen, so "Active &#8211; Paid"
            // becomes "Active - Paid".
            if (policy.Status.Contains("&#8211;"))
            {
                policy.Status = policy.Status.Replace("&#8211;", "-");
            }

            await BuildPolicyModel(policy, term.PolicyTerm);
            // Stored under a key built from both the policy number and the term.
            await state.Session.SetAsync(StateKey.Policy(policy.PolicyNumber, policy.Term), policy);
        }));

        // Written only after all detail calls have finished, so any reader of "Terms" finds the
        // policy entries already stored.
        await state.Session.SetAsync("Terms", terms.ToList());
        return GenericResponse.AsSuccess();
    }

    public async Task<GenericResponse> RefreshPolicyDataById(int policyId)
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        // Needs "Terms" from PopulatePolicyData. First throws InvalidOperationException if no
        // cached term has this policyId.
        var term = terms.Where(t => t.PolicyId == policyId).First();

        var policyResponse = await policyDetailsService.GetPolicyDetailsAsync(term.PolicyId);
        if (!policyResponse.Successful)
        {
            return policyResponse;
        }

        // Unlike the populate path, the Status text and term.Product are not updated here; only
        // Term and endorsement eligibility are set.
        await BuildPolicyModel(policyResponse.Value, term.PolicyTerm);
        await state.Session.SetAsync(StateKey.Policy(term.PolicyNumber, term.PolicyTerm), policyResponse.Value);

        return GenericResponse.AsSuccess();
    }

    public async Task<GenericResponse> PopulateBillingData()
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        var policy = await GetDefaultPolicyAsync();
        // Either a missing Terms list or no default policy gives a generic failure.
        if (terms == null || policy == null)
        {
            return GenericFailureResponse<GenericResponse>();
        }

        // Only terms sharing the default policy's number are fetched, and each uses the default
        // policy's Product.
        await Task.WhenAll(terms!.Where(t => t.PolicyNumber == policy!.PolicyNumber).Select(async term =>
        {
            var billingDetailsResponse = await billingDetailsService.GetBillingDetailsAsync(term.PolicyId, policy!.Product);
            if (!billingDetailsResponse.Successful)
            {
                // A failed term is skipped, and the overall result is still a success.
                return;
            }
            // Stamps the id and term on the result so each cached entry identifies itself.
            billingDetailsResponse.Value.PolicyId = term.PolicyId;
            billingDetailsResponse.Value.Term = term.PolicyTerm;

            // The key uses only the term, so each term has one billing entry per session whatever
            // the policy number.
            await state.Session.SetAsync(
                StateKey.BillingDetails(term.PolicyTerm),
                billingDetailsResponse.Value);
        }));

        return GenericResponse.AsSuccess();
    }

    public async Task<GenericResponse> RefreshBillingDataById(int policyId)
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        // Same precondition as the other refresh methods: "Terms" must be cached and contain
        // policyId, or First throws.
        var term = terms.Where(t => t.PolicyId == policyId).First();
        var policy = await GetDefaultPolicyAsync();

        // Takes its product from the default policy, not from the refreshed term's own policy.
        var billingDetailsResponse = await billingDetailsService.GetBillingDetailsAsync(policyId, policy!.Product);
        if (!billingDetailsResponse.Successful)
        {
            return billingDetailsResponse;
        }

        billingDetailsResponse.Value.PolicyId = term.PolicyId;
        billingDetailsResponse.Value.Term = term.PolicyTerm;

        await state.Session.SetAsync(
            StateKey.BillingDetails(term.PolicyTerm),
            billingDetailsResponse.Value);

        return GenericResponse.AsSuccess();
    }

    public async Task<GenericResponse> PopulateMortgageBillStructures()
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        var policy = await GetDefaultPolicyAsync();
        if (terms == null || policy == null)
        {
            return GenericFailureResponse<GenericResponse>();
        }

        // Mortgage bill structures exist only for household policies, so any other site returns
        // success without calling the service.
        if (policy.SiteName != "HO")
        {
            return GenericSuccessResponse<GenericResponse>();
        }

        await Task.WhenAll(terms.Where(t => t.PolicyNumber == policy.PolicyNumber).Select(async term =>
        {
            var mortgageBillStructureResponse = await householdService.GetMortgageBillStructures(term.PolicyId);
            if (!mortgageBillStructureResponse.Successful)
            {
                return;
            }
            // The term is stamped so entries read back as a list can be told apart.
            mortgageBillStructureResponse.Value.Term = term.PolicyTerm;

            // Keyed by term alone, like the billing entries.
            await state.Session.SetAsync(
                StateKey.MortgageBillData(term.PolicyTerm),
                mortgageBillStructureResponse.Value);
        }));

        return GenericResponse.AsSuccess();
    }

    public async Task<GenericResponse> RefreshMortgageBillStructuresById(int policyId)
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        var term = terms.Where(t => t.PolicyId == policyId).First();

        var policy = await GetDefaultPolicyAsync();
        // The default policy must be resolvable here; a non-HO site returns success without
        // changing anything.
        if (policy!.SiteName != "HO")
        {
            return GenericSuccessResponse<GenericResponse>();
        }

        var mortgageBillStructureResponse = await householdService.GetMortgageBillStructures(policyId);
        if (!mortgageBillStructureResponse.Successful)
        {
            return mortgageBillStructureResponse;
        }
        mortgageBillStructureResponse.Value.Term = term.PolicyTerm;

        await state.Session.SetAsync(
            StateKey.MortgageBillData(term.PolicyTerm),
            mortgageBillStructureResponse.Value);

        return GenericResponse.AsSuccess();
    }

    #endregion

    #region Utilities
    /// <summary>
    /// Gets default policy ids. If there are Id's that have the same number but are different terms,
    /// the current term is used.
    /// </summary>
    public async Task<List<int>> GetDefaultPolicyIds()
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        // A missing or empty Terms list returns null, not an empty list.
        if (terms == null || terms.Count == 0)
        {
            return null!;
        }

        // Sorts by position in TermPriority (Current 0, Previous 1, Renewal 2; a term not in the
        // list gets -1 and sorts first), then keeps the first term per policy number. For example,
        // policy A with Renewal id 7 and Current id 5 yields 5.
        return terms
            .OrderBy(t => TermPriority.IndexOf(t.PolicyTerm))
            .DistinctBy(t => t.PolicyNumber)
            .Select(t => t.PolicyId)
            .ToList();
    }

    public async Task<PolicyTermModel> GetDefaultPolicyTermAsync()
    {
        var user = await state.Session.GetAsync<AuthenticatedUserModel>("User");
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        if (terms == null || terms.Count == 0)
        {
            return null!;
        }

        // Picks the user's own policy number at its highest-priority term; First throws if Terms
        // holds nothing for that number.
        return terms.Where(t => t.PolicyNumber == user.PolicyNumber).OrderBy(t => TermPriority.IndexOf(t.PolicyTerm)).First();
    }

    public async Task<IPolicy> GetDefaultPolicyAsync()
    {
        var defaultTerm = await GetDefaultPolicyTermAsync();
        if (defaultTerm == null)
        {
            return null!;
        }

        // Reads the cached policy for that term; no service is called.
        return await GetPolicyFromTerm(defaultTerm);
    }

    public async Task<BillingDetailsModel> GetDefaultPolicyBillingDetails()
    {
        var defaultTerm = await GetDefaultPolicyTermAsync();
        if (defaultTerm == null)
        {
            return null!;
        }

        // Reads the entry that PopulateBillingData or RefreshBillingDataById wrote for the default
        // term.
        return await state.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(defaultTerm.PolicyTerm));
    }

    public async Task<List<IPolicy>> GetAllPoliciesAsync()
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");

        var policies = new List<IPolicy>();
        // Reads one entry per cached term, in order, including terms whose detail fetch failed
        // during populate.
        foreach (var term in terms)
        {
            var policy = await GetPolicyFromTerm(term);
            policies.Add(policy);
        }

        return policies;
    }

    public async Task<List<BillingDetailsModel>> GetAllPolicyBillingDetailsAsync()
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        var policyBillingDetails = new List<BillingDetailsModel>();
        // The keys use only the term, so when two policy numbers share a term the same billing
        // entry is added once for each of them.
        foreach (var term in terms)
        {
            policyBillingDetails.Add(
                await state.Session.GetAsync<BillingDetailsModel>(StateKey.BillingDetails(term.PolicyTerm)));
        }

        return policyBillingDetails;
    }

    public async Task<List<MortgageBillStructuresModel>> GetAllPolicyMortgageBillStructuresAsync()
    {
        var terms = await state.Session.GetAsync<List<PolicyTermModel>>("Terms");
        var policyMortgageBillStructures = new List<MortgageBillStructuresModel>();

        // Non-household default policies give an empty list; otherwise there is one entry per
        // cached term.
        if ((await GetDefaultPolicyAsync()).SiteName != "HO")
        {
            return policyMortgageBillStructures;
        }

        foreach (var term in terms)
        {
            policyMortgageBillStructures.Add(
                await state.Session.GetAsync<MortgageBillStructuresModel>(StateKey.MortgageBillData(term.PolicyTerm)));
        }

        return policyMortgageBillStructures;
    }

    /// <summary>
    /// Logouts and clears all states.
    /// This does not depend on a successful response from the API.
    /// </summary>
    public async Task LogoutAsync()
    {
        // Clears the whole session, including User, Terms and every cached policy, billing and
        // mortgage entry.
        await state.Session.ClearAsync();
    }
    #endregion

    public async Task<GenericResponse> RefreshReinstatementDataById(int policyId)
    {
        var policy = await GetDefaultPolicyAsync();

        // Details are fetched by the default policy's number and stored under a single session
        // key, whatever policyId is passed.
        var reinstatementDetails = await reinstatementDetailsService.GetReinstatementDetailsAsync(policy!.PolicyNumber);

        if (!reinstatementDetails.Successful)
        {
            return reinstatementDetails;
        }

        await state.Session.SetAsync("ReinstatementState", reinstatementDetails.Value);
        return GenericResponse.AsSuccess();
    }

    /// <summary>
    /// Gets a policy from the storage.
    /// </summary>
    private async Task<IPolicy> GetPolicyFromTerm(PolicyTermModel term) =>
        await state.Session.GetAsync<IPolicy>(StateKey.Policy(term.PolicyNumber, term.PolicyTerm));

    public async Task<string> GetPersonKey(IPolicy policy)
    {
        // Built from the policy's contact details. The first phone number must exist and
        // DateOfBirth must have a value, or building the request throws.
        var personKey = new PersonKeyRequest
        {
            FirstName = policy.ContactInformation.FirstName,
            LastName = policy.ContactInformation.LastName,
            AddressLine1 = policy.ContactInformation.HomeAddress.Address,
            City = policy.ContactInformation.HomeAddress.City,
            State = policy.ContactInformation.HomeAddress.State,
            Zip = policy.ContactInformation.HomeAddress.ZipCode,
            Phone = policy.ContactInformation.PhoneNumbers[0].Number,
            Email = policy.ContactInformation.EmailAddress,
            BirthDate = policy.ContactInformation.DateOfBirth.Value
        };

        var response = await masterDataManagementService.GetPersonKeyAsync(personKey);
        // On success returns the person key; otherwise returns the first message, or null when
        // there are none.
        return response.IsSuccessful ? response.Value : response.Messages.FirstOrDefault();
    }
}
