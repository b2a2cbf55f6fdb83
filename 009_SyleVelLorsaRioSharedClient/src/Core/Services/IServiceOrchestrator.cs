using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Shared.Client.Features.Household.MortgageBillStructure;
using SyleVel.LorsaRio.Shared.Client.Features.Policy;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms;

namespace SyleVel.LorsaRio.Shared.Client.Core.Services;

/// <summary>
/// Loads policy, billing and mortgage data, serves it back, and resets it on logout.
/// </summary>
public interface IServiceOrchestrator
{
    /// <summary>
    /// Checks that the current app is valid for the user's policies, reporting the result as a
    /// HasValidRateManualResponse.
    /// </summary>
    Task<ValueResponse<HasValidRateManualResponse>> EnforcePolicyRoutingAsync(string appName);
    
    /// <summary>
    /// Gets the app name by rate manual id.
    /// </summary>
    Task<string> GetAppNameByRateManual(int rateManual);

    /// <summary>
    /// Loads the active policy terms and policies.
    /// </summary>
    Task<GenericResponse> PopulatePolicyData ();
    
    /// <summary>
    /// Loads billing data.
    /// </summary>
    Task<GenericResponse> PopulateBillingData ();
    
    /// <summary>
    /// Gets default policy ids.
    /// </summary>
    Task<List<int>> GetDefaultPolicyIds();
    
    /// <summary>
    /// Gets the default policy term.
    /// </summary>
    Task<PolicyTermModel> GetDefaultPolicyTermAsync ();
    
    /// <summary>
    /// Gets the default policy.
    /// </summary>
    Task<IPolicy> GetDefaultPolicyAsync ();

    /// <summary>
    /// Gets the default policy's billing details.
    /// </summary>
    Task<BillingDetailsModel> GetDefaultPolicyBillingDetails();
    
    /// <summary>
    /// Gets all active policies.
    /// </summary>
    Task<List<IPolicy>> GetAllPoliciesAsync ();
    
    /// <summary>
    /// Gets the billing details of all active policies.
    /// </summary>
    Task<List<BillingDetailsModel>> GetAllPolicyBillingDetailsAsync ();
    
    /// <summary>
    /// Gets the mortgage bill structures for all active policies.
    /// </summary>
    Task<List<MortgageBillStructuresModel>> GetAllPolicyMortgageBillStructuresAsync () ;
    
    /// <summary>
    /// Refreshes the policy data by policy id.
    /// </summary>
    Task<GenericResponse> RefreshPolicyDataById (int policyId);
    
    /// <summary>
    /// Refreshes the billing data by policy id.
    /// </summary>
    Task<GenericResponse> RefreshBillingDataById (int policyId);
    
    /// <summary>
    /// Populates the mortgage bill structures of all the policies.
    /// </summary>
    Task<GenericResponse> PopulateMortgageBillStructures();
    
    /// <summary>
    /// Refreshes the mortgage bill structure by policy Id.
    /// </summary>
    Task<GenericResponse> RefreshMortgageBillStructuresById (int policyId);
    
    /// <summary>
    /// Refreshes the reinstatement data for the initial policy term by policy id.
    /// </summary>
    Task<GenericResponse> RefreshReinstatementDataById (int policyId);
    
    /// <summary>
    /// Gets the policy holders key.
    /// </summary>
    Task<string> GetPersonKey (IPolicy policy);

    /// <summary>
    /// Resets models.
    /// </summary>
    Task LogoutAsync ();
}
