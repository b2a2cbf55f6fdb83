// Back-end stand-in for the app's REST API: the contact-preference routes the shared client's
// ProfileService and TrackingService call besides the profile routes: automated calls (by agent),
// text campaigns of each phone, notes written on a policy, and marketing data saved for a policy.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.ExternalServices.UserPreferences;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;

namespace BackEnd;

public static class PreferenceRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/UserProfile/AutomatedCallouts", (int agentId) => store.CalloutAgents.Contains(agentId));
        app.MapPost("/TextCampaign/GetTextCampaignPreference", (ViewTextingCampaignPreferencesRequest request) =>
        {
            var policies = (request.PhoneModels ?? new()).Select(p => store.Policy(p.PolicyId)).ToList();
            return policies.Count == 0 || policies.Contains(null)
                ? new ViewTextingCampaignPreferencesResponse { Messages = new() { PolicyRoutes.PolicyNotFound } }
                : new ViewTextingCampaignPreferencesResponse
                {
                    IsSuccessful = true, Messages = new(), Value = new TextingCampaignPreferences { OptedInTextingCampaigns = policies.SelectMany(p => p.TextCampaigns).ToList() }
                };
        });
        app.MapPost("/TextCampaign/SaveTextCampaignPreference", (SaveTextingPreferenceRequest request) => SaveTextCampaigns(store, request));
        app.MapPost("/Policy/AddPolicyNote", (AddPolicyNoteRequest request) =>
        {
            var policy = store.Policy(request.PolicyID);
            if (policy is null || string.IsNullOrWhiteSpace(request.Note))
                return new GenericResponse { Successful = false, Messages = { policy is null ? PolicyRoutes.PolicyNotFound : "A note needs its text." } };
            policy.Notes.Add(request);
            return new GenericResponse { Successful = true };
        });
        app.MapPost("/Policy/SaveMarketingInfoData", (SaveMarketingInfoDataRequest request) =>
        {
            if (store.Policy(request.PolicyId) is not { } policy || request.Attributes is not { Count: > 0 })
                return false;
            policy.MarketingInfo.Add(request);
            return true;
        });
    }

    /// <summary>Each phone's campaigns replace what it had; the answer lists each campaign now taken.</summary>
    private static SaveTextingPreferenceResponse SaveTextCampaigns(Store store, SaveTextingPreferenceRequest request)
    {
        var settings = request.PhoneModels ?? new();
        if (settings.Count == 0 || settings.Any(s => store.Policy(s.PolicyId) is null))
            return new SaveTextingPreferenceResponse { Messages = new() { PolicyRoutes.PolicyNotFound } };
        var preferences = new List<TextingPreferenceInfo>();
        foreach (var setting in settings)
        {
            var campaigns = store.Policy(setting.PolicyId).TextCampaigns;
            var phone = campaigns.FirstOrDefault(c => c.Priority == setting.Priority && c.UnitID == setting.UnitId && c.UnitType == setting.UnitType);
            if (phone is null)
                campaigns.Add(phone = new TextingPhoneInfo
                {
                    PhoneNumberId = campaigns.Select(c => c.PhoneNumberId).DefaultIfEmpty().Max() + 1, PolicyId = setting.PolicyId, Priority = setting.Priority,
                    UnitID = setting.UnitId, UnitType = setting.UnitType
                });
            (phone.PhoneNumber, phone.PhoneType, phone.OptedInTextingCampaignIds) = (setting.PhoneNumber, setting.PhoneType, setting.OptedInTextingCampaignIds ?? Array.Empty<int>());
            preferences.AddRange(phone.OptedInTextingCampaignIds.Select(id => new TextingPreferenceInfo
            {
                PhoneNumberId = phone.PhoneNumberId, PolicyId = phone.PolicyId, TextingCampaignId = id, IsOptedIn = true, DateAdded = DateTime.Now
            }));
        }
        return new SaveTextingPreferenceResponse { IsSuccessful = true, Messages = new(), Value = new TextingInfo { Preferences = preferences } };
    }
}
