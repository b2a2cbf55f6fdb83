/*
 * Reads and changes a policy's contact details and contact preferences through the profile API,
 * and writes policy notes through the policy API. Most methods follow one path: build a request,
 * log it as JSON at debug level, run the call through the wrapper (with isReadCall: false for
 * writes), log the response, check it with IsValidResponse, then either return
 * GenericFailureResponse or copy the content into a client-side response. The two driver update
 * methods send one call per item and gather failures into a single result instead of stopping at
 * the first one. Besides the injected dependencies, the class keeps no state between calls.
 */
using Microsoft.Extensions.Logging;
using SyleVel.LorsaRio.ExternalServices.UserPreferences;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.UserProfile;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.Extensions;
using System.Text.Json;

namespace SyleVel.LorsaRio.Shared.Client.Features.Profile;

/// <summary>
/// Base helpers IsValidResponse and GenericFailureResponse come from BaseService, and every public
/// method uses IsValidResponse before it reads the response content.
/// </summary>
public class ProfileService : BaseService, IProfileService
{
    /// <summary>
    /// Fields are protected so that subclasses can reuse the same APIs, wrapper and logger.
    /// </summary>
    protected readonly IProfileApi _profileApi;
    protected readonly IPolicyApi _policyApi;
    /// <summary>
    /// Every profile call here runs inside ExAsync, but the policy-note call in
    /// SendTextCampaignPolicyNotesAsync does not.
    /// </summary>
    protected readonly IApiCallWrapper _wrap;
    protected readonly ILogger _logger;

    public ProfileService(IProfileApi profileApi, IPolicyApi policyApi, IApiCallWrapper callWrapper, ILoggerFactory loggerFactory)
    {
        _profileApi = profileApi;
        _policyApi = policyApi;
        _wrap = callWrapper;
        // The logger category is fixed to ProfileService, so a subclass logs under this same
        // category.
        _logger = loggerFactory.CreateLogger<ProfileService>();
    }

    /// <summary>
    /// Returns the policy's phone numbers with entries whose Number is null or empty filtered out,
    /// so a stored blank slot never reaches the caller.
    /// </summary>
    public async Task<ListResponse<PhoneNumberModel>> GetPhoneNumbersAsync(int policyId)
    {
        _logger.LogDebug($"[Request] {nameof(GetPhoneNumbersAsync)} - {policyId}");
        var result = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.GetPhoneNumbersAsync(policyId);
        });
        // Serializing before the validity check means a failed call is logged too; a null Content
        // is written as "null".
        _logger.LogDebug($"[Response] {nameof(GetPhoneNumbersAsync)} - {JsonSerializer.Serialize(result.Content)}");
        if (!IsValidResponse(result))
            return GenericFailureResponse<ListResponse<PhoneNumberModel>>();
        // Successful and Messages mirror the API body, not the HTTP status, so a 200 with
        // Successful false still yields an unsuccessful list.
        return new ListResponse<PhoneNumberModel>
        {
            Successful = result.Content.Successful,
            Messages = result.Content.Messages,
            Items = result.Content.PhoneNumbers
                .Where(n => !string.IsNullOrEmpty(n.Number))
                .Select(n => PhoneNumberModel.FromBusinessEntity(n)).ToList(),
        };
    }

    /// <summary>
    /// Unlike the driver variant, the whole list goes to the API in one request, so it succeeds or
    /// fails as a single call.
    /// </summary>
    public async Task<GenericResponse> UpdatePolicyPhoneNumbersAsync(int policyId, List<PhoneNumberModel> phoneNumbers)
    {
        var request = new UpdatePolicyPhoneNumbersRequest
        {
            PolicyId = policyId,
            PhoneNumbers = phoneNumbers.Select(n => n.ToBusinessEntity()).ToList(),
        };
        _logger.LogDebug($"[Request] {nameof(UpdatePolicyPhoneNumbersAsync)} - {JsonSerializer.Serialize(request)}");
        var result = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.UpdatePhoneNumbersAsync(request);
        }, isReadCall: false);
        _logger.LogDebug($"[Response] {nameof(UpdatePolicyPhoneNumbersAsync)} - {JsonSerializer.Serialize(result.Content)}");
        if (!IsValidResponse(result))
            return GenericFailureResponse<GenericResponse>();
        return new GenericResponse
        {
            Successful = result.Content.Successful,
            Messages = result.Content.Messages
        };
    }

    /// <summary>
    /// Starts from Successful = true and only ever sets it to false, so one failed number marks the
    /// whole batch as failed while the remaining numbers are still sent.
    /// </summary>
    public async Task<GenericResponse> UpdateDriverPhoneNumbersAsync(int policyId, AuthenticatedUserModel user, List<PhoneNumberModel> phoneNumbers)
    {
        var result = new GenericResponse
        {
            Successful = true
        };
        foreach (var phoneNumber in phoneNumbers)
        {
            var request_PN = phoneNumber.ToBusinessEntity();
            // An empty Number means the user cleared the entry, so it is removed using
            // OriginalNumber as OldValue; any other value is sent as an update.
            if (string.IsNullOrEmpty(phoneNumber.Number))
            {
                // A missing UnitId or Priority defaults to 1, so for example an entry with UnitId
                // null and Priority 2 targets driver 1, priority 2.
                var request = new RemoveDriverPhoneNumberRequest
                {
                    PolicyId = policyId,
                    PhoneNumber = request_PN.Number,
                    DriverNumber = request_PN.UnitId ?? 1,
                    Priority = request_PN.Priority ?? 1,
                    OldValue = phoneNumber.OriginalNumber,
                    UserName = user.UserName,
                    EmployeeNumber = user.EmployeeNumber
                };
                _logger.LogDebug($"[Request] {nameof(IProfileApi.RemoveDriverPhoneNumberAsync)} - {System.Text.Json.JsonSerializer.Serialize(request)}");
                var response = await _wrap.ExAsync(async () =>
                {
                    return await _profileApi.RemoveDriverPhoneNumberAsync(request);
                }, isReadCall: false);
                _logger.LogDebug($"[Response] {nameof(IProfileApi.RemoveDriverPhoneNumberAsync)} - {JsonSerializer.Serialize(response?.Content)}");
                // Both a transport-level failure and a body with Successful false count as
                // failure.
                if (!IsValidResponse(response) || !response.Content.Successful)
                {
                    result.Successful = false;
                    // If no response body came back, nothing is appended, so the result can be
                    // unsuccessful with no message.
                    result.Messages.AddRange(response?.Content?.Messages ?? new());
                }
            }
            else
            {
                var request = new UpdateDriverPhoneNumberRequest
                {
                    PolicyId = policyId,
                    PhoneNumber = request_PN.Number,
                    PhoneType = Enum.Parse<PhoneType>(request_PN.Type),
                    DriverNumber = request_PN.UnitId ?? 1,
                    Priority = request_PN.Priority ?? 1,
                    ServiceTexts = request_PN.AllowServiceTexts ?? false,
                    OldPhoneNumber = phoneNumber.OriginalNumber,
                    OldValue = phoneNumber.OriginalNumber,
                    UserName = user.UserName,
                    EmployeeNumber = user.EmployeeNumber
                };
                _logger.LogDebug($"[Request] {nameof(UpdateDriverPhoneNumbersAsync)} - {System.Text.Json.JsonSerializer.Serialize(request)}");
                var response = await _wrap.ExAsync(async () =>
                {
                    return await _profileApi.UpdateDriverPhoneNumberAsync(request);
                }, isReadCall: false);
                _logger.LogDebug($"[Response] {nameof(UpdateDriverPhoneNumbersAsync)} - {JsonSerializer.Serialize(response?.Content)}");
                if (!IsValidResponse(response) || !response.Content.Successful)
                {
                    result.Successful = false;
                    result.Messages.AddRange(response?.Content?.Messages ?? new());
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Sends one remove or update call per driver whose email differs from its original, and skips
    /// drivers whose email is unchanged.
    /// </summary>
    public async Task<GenericResponse> UpdateDriverEmailAddressesAsync(int policyId, AuthenticatedUserModel user, List<DriverModel> drivers)
    {
        var result = new GenericResponse
        {
            Successful = true
        };
        foreach (var driver in drivers)
        {
            // The comparison is ordinal string equality on possibly null values: null and null are
            // equal, but null and "" are not, and in that case the update branch runs with an
            // empty address.
            if (driver.EmailAddress?.Email != driver.OriginalEmailAddress?.Email)
            {
                // The remove path needs a non-empty original to remove; every other changed case,
                // including a first-time address, goes to add or update.
                if (string.IsNullOrEmpty(driver.EmailAddress?.Email) && !string.IsNullOrEmpty(driver.OriginalEmailAddress?.Email)) // remove
                {
                    var request = new RemoveDriverEmailRequest
                    {
                        PolicyId = policyId,
                        DriverNumber = driver.UnitNumber!.Value,
                        Priority = driver.EmailAddress?.Priority ?? 1,
                        OldValue = driver.OriginalEmailAddress?.Email!,
                        UserName = user.UserName,
                        EmployeeNumber = user.EmployeeNumber
                    };
                    _logger.LogDebug($"[Request] {nameof(IProfileApi.RemoveDriverEmailAsync)} - {System.Text.Json.JsonSerializer.Serialize(request)}");
                    var response = await _wrap.ExAsync(async () =>
                    {
                        return await _profileApi.RemoveDriverEmailAsync(request);
                    }, isReadCall: false);
                    _logger.LogDebug($"[Response] {nameof(IProfileApi.RemoveDriverEmailAsync)} - {JsonSerializer.Serialize(response?.Content)}");
                    if (!IsValidResponse(response) || !response.Content.Successful)
                    {
                        // Unlike the phone method, each failure adds one line naming the driver
                        // and only the first API message.
                        result.Successful = false;
                        // The reason is left empty if the call got no answer or the answer carries no messages.
                        result.Messages.Add($"Failed to remove email address for {driver.FirstName}: {response?.Content?.Messages?.FirstOrDefault()}");
                    }
                }
                else // add or update
                {
                    // EmailType and Priority come from the new address; Priority falls back to 1
                    // when the address object is null.
                    var request = new UpdateDriverEmailRequest
                    {
                        PolicyId = policyId,
                        DriverNumber = driver.UnitNumber!.Value,
                        EmailAddress = driver.EmailAddress?.Email,
                        EmailType = driver.EmailAddress?.EmailType,
                        Priority = driver.EmailAddress?.Priority ?? 1,
                        OldValue = driver.OriginalEmailAddress?.Email!,
                        UserName = user.UserName,
                        EmployeeNumber = user.EmployeeNumber
                    };
                    _logger.LogDebug($"[Request] {nameof(IProfileApi.UpdateDriverEmailAsync)} - {System.Text.Json.JsonSerializer.Serialize(request)}");
                    var response = await _wrap.ExAsync(async () =>
                    {
                        return await _profileApi.UpdateDriverEmailAsync(request);
                    }, isReadCall: false);
                    _logger.LogDebug($"[Response] {nameof(IProfileApi.UpdateDriverEmailAsync)} - {JsonSerializer.Serialize(response?.Content)}");
                    if (!IsValidResponse(response) || !response.Content.Successful)
                    {
                        result.Successful = false;
                        result.Messages.Add($"Failed to update email address for {driver.FirstName}: {response?.Content?.Messages?.FirstOrDefault()}");
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Sends the marketing opt-out flag as a bool and maps the body's Successful and Messages.
    /// </summary>
    public async Task<GenericResponse> UpdateMarketingOptOutAsync(int policyId, int employeeNumber, string userName, bool newValue)
    {
        var request = new UpdateMarketingOptInOutRequest
        {
            PolicyId = policyId,
            EmployeeNumber = employeeNumber,
            UserName = userName,
            MarketingOptOut = newValue
        };
        _logger.LogDebug($"[Request] {nameof(UpdateMarketingOptOutAsync)} - {JsonSerializer.Serialize(request)}");
        var result = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.UpdateMarketingOptOutAsync(request);
        }, isReadCall: false);
        _logger.LogDebug($"[Response] {nameof(UpdateMarketingOptOutAsync)} - {JsonSerializer.Serialize(result.Content)}");
        if (!IsValidResponse(result))
            return GenericFailureResponse<GenericResponse>();
        return new GenericResponse
        {
            Successful = result.Content.Successful,
            Messages = result.Content.Messages
        };
    }
    /// <summary>
    /// The flag is sent as text produced by bool.ToString, so true is sent as "True" and false as
    /// "False".
    /// </summary>
    public async Task<GenericResponse> UpdateOutBoundOptOutAsync(int policyId, int employeeNumber, string userName, bool newValue)
    {
        var request = new UpdateOutboundOptInOutRequest
        {
            PolicyId = policyId,
            EmployeeNumber = employeeNumber,
            UserName = userName,
            OutboundCallsOptIn = newValue.ToString()
        };
        _logger.LogDebug($"[Request] {nameof(UpdateOutBoundOptOutAsync)} - {JsonSerializer.Serialize(request)}");
        var result = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.UpdateOutBoundOptOutAsync(request);
        }, isReadCall: false);
        _logger.LogDebug($"[Response] {nameof(UpdateOutBoundOptOutAsync)} - {JsonSerializer.Serialize(result.Content)}");
        if (!IsValidResponse(result))
            return GenericFailureResponse<GenericResponse>();
        return new GenericResponse
        {
            Successful = result.Content.Successful,
            Messages = result.Content.Messages
        };
    }

    /// <summary>
    /// Looks up the setting by agent id, not by policy id.
    /// </summary>
    public async Task<ValueResponse<bool>> GetAllowAutomatedCalloutsAsync(int agentId)
    {
        _logger.LogDebug($"[Request] {nameof(GetAllowAutomatedCalloutsAsync)} - {agentId}");
        var result = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.GetAllowAutomatedCalloutsAsync(agentId);
        });
        _logger.LogDebug($"[Response] {nameof(GetAllowAutomatedCalloutsAsync)} - {JsonSerializer.Serialize(result.Content)}");
        if (!IsValidResponse(result))
            return GenericFailureResponse<ValueResponse<bool>>();
        // Here Successful comes from the HTTP status code, and the response body itself is the
        // bool value.
        return new ValueResponse<bool>
        {
            Successful = result.IsSuccessStatusCode,
            Value = result.Content
        };
    }

    /// <summary>
    /// The request carries a single TextingPolicy holding only the policy id; the campaigns
    /// returned are mapped one-to-one into OptOutModel items.
    /// </summary>
    public async Task<ListResponse<OptOutModel>> GetTextCampaignPreferencesAsync(int policyId)
    {
        var request = new ViewTextingCampaignPreferencesRequest()
        {
            PhoneModels = new List<TextingPolicy>() { new() { PolicyId = policyId } }
        };

        var response = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.GetTextCampaignPreferenceAsync(request);
        });

        if (!IsValidResponse(response))
            return GenericFailureResponse<ListResponse<OptOutModel>>();

        // This API's body uses IsSuccessful and a Value wrapper instead of the Successful and
        // PhoneNumbers shape used above.
        return new ListResponse<OptOutModel>()
        {
            Messages = response.Content.Messages,
            Successful = response.Content.IsSuccessful,
            Items = response.Content.Value.OptedInTextingCampaigns.Select(c => OptOutModel.FromBusinessEntity(c)).ToList(),
        };
    }

    /// <summary>
    /// Converts each preference and stamps it with policyId, so the policy id on each model does
    /// not matter; all preferences go out in one save call.
    /// </summary>
    public async Task<GenericResponse> SaveTextCampaignPreferenceAsync(int policyId, List<OptOutModel> TextPreferences)
    {
        var request = new SaveTextingPreferenceRequest()
        {
            PhoneModels = TextPreferences.Select(p => 
            {
                var pref = p.ToBusinessEntity();
                pref.PolicyId = policyId;
                return pref;
            }).ToList()
        };

        var response = await _wrap.ExAsync(async () =>
        {
            return await _profileApi.SaveTextCampaignPreferenceAsync(request);
        }, isReadCall: false);

        // A ValueResponse<bool> is returned through the GenericResponse return type, and its Value
        // is left at the default.
        if (!IsValidResponse(response))
            return GenericFailureResponse<ValueResponse<bool>>();

        return new ValueResponse<bool>()
        {
            Successful = response.Content.IsSuccessful,
            Messages = response.Content.Messages
        };
    }

    /// <summary>
    /// Writes one policy note per changed campaign on each phone preference; it returns nothing,
    /// and a failed note is only logged, so callers cannot tell whether any note was written.
    /// </summary>
    public async Task SendTextCampaignPolicyNotesAsync(int policyId, int quoteNumber, int employeeNumber,List<OptOutModel> textPreferences)
    {
        foreach (var preference in textPreferences)
        {
            // Only create policy notes for campaigns that were changed
            foreach (var changedCampaign in preference.ChangedCampaigns)
            {
                // Campaign ids 1 to 3 map to fixed names; any other id is still noted, for example
                // 7 becomes "Unknown Campaign 7".
                string campaignName = changedCampaign switch
                {
                    1 => "Billing",
                    2 => "Esignature",
                    3 => "DynamicDrive",
                    _ => $"Unknown Campaign {changedCampaign}"
                };

                // Determine old value.
                bool originalValue = preference.OriginalCampaigns.Contains(changedCampaign);

                // The Yes/No pair depends only on whether the campaign was in OriginalCampaigns.
                // For example, if campaign 2 was there, the note reads "Value was: Esignature Text
                // = Yes - Value changed to: Esignature Text = No".
                string policyNote = $"NonEndorsement Change by Insured - Phone {preference.Number} {campaignName} Text Option - Value was: {campaignName} Text = {(originalValue ? "Yes" : "No")} - Value changed to: {campaignName} Text = {(originalValue ? "No" : "Yes")}";
                
                // Create and send policy note.
                var policyNotesRequest = new AddPolicyNoteRequest
                {
                    PolicyID = policyId,
                    NoteType = "Policy",
                    Note = policyNote,
                    EmployeeNumber = employeeNumber,
                    QuoteNumber = quoteNumber
                };

                // This call is not wrapped in ExAsync, so an exception from the policy API
                // propagates to the caller and the remaining notes are not sent.
                var response = await _policyApi.AddPolicyNoteAsync(policyNotesRequest);

                if (!IsValidResponse(response))
                {
                    // The message template uses positional placeholders, so policyId and the note
                    // text are passed as structured log arguments.
                    _logger.LogDebug("Failed to add a policy note for Policy ID {0}: {1}.", policyId, policyNote);
                }
            }
        }
    }
}
