/*
 * Updates contact and consent settings: policy phone numbers, driver phone and email changes or
 * removals, marketing and outbound opt choices, automated-callout permission for an agent, and
 * text campaign preferences. Each call wraps its reply in ApiResponse<T>, and complex request
 * objects are sent as JSON bodies.
 */
using SyleVel.LorsaRio.ExternalServices.UserPreferences;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
  public interface IProfileApi
  {
    /// <summary>
    /// Same route as IPolicyApi.LoadPhoneNumbersAsync, and it likewise sends policyId in the query
    /// string even though it is a POST.
    /// </summary>
    [Post("/Policy/LoadPhoneNumbersByPolicyId")]
    Task<ApiResponse<LoadPhoneNumbersResponse>> GetPhoneNumbersAsync(int policyId);

    /// <summary>
    /// Same route and request type as IPolicyApi.UpdatePhoneNumbersAsync.
    /// </summary>
    [Post("/Policy/UpdatePolicyPhoneNumbers")]
    Task<ApiResponse<UpdatePolicyPhoneNumbersResponse>> UpdatePhoneNumbersAsync(UpdatePolicyPhoneNumbersRequest request);

    [Post("/UserProfile/UpdateDriverPhoneNumber")]
    Task<ApiResponse<UserProfileResponse>> UpdateDriverPhoneNumberAsync(UpdateDriverPhoneNumberRequest request);

    [Post("/UserProfile/RemoveDriverPhoneNumber")]
    Task<ApiResponse<UserProfileResponse>> RemoveDriverPhoneNumberAsync(RemoveDriverPhoneNumberRequest request);

    [Post("/UserProfile/UpdateDriverEmail")]
    Task<ApiResponse<UserProfileResponse>> UpdateDriverEmailAsync(UpdateDriverEmailRequest request);

    [Post("/UserProfile/RemoveDriverEmail")]
    Task<ApiResponse<UserProfileResponse>> RemoveDriverEmailAsync(RemoveDriverEmailRequest request);

    [Post("/UserProfile/UpdateMarketingOptOutIn")]
    Task<ApiResponse<UserProfileResponse>> UpdateMarketingOptOutAsync(UpdateMarketingOptInOutRequest request);

    [Post("/UserProfile/UpdateOutBoundOptOutIn")]
    Task<ApiResponse<UserProfileResponse>> UpdateOutBoundOptOutAsync(UpdateOutboundOptInOutRequest request);

    /// <summary>
    /// agentId is sent as a query value, and the reply content is a plain bool.
    /// </summary>
    [Get("/UserProfile/AutomatedCallouts")]
    Task<ApiResponse<bool>> GetAllowAutomatedCalloutsAsync(int agentId);

    [Post("/TextCampaign/GetTextCampaignPreference")]
    Task<ApiResponse<ViewTextingCampaignPreferencesResponse>> GetTextCampaignPreferenceAsync(ViewTextingCampaignPreferencesRequest request);

    [Post("/TextCampaign/SaveTextCampaignPreference")]
    Task<ApiResponse<SaveTextingPreferenceResponse>> SaveTextCampaignPreferenceAsync(SaveTextingPreferenceRequest request);
  }
}
