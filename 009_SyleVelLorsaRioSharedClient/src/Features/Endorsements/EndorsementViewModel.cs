/*
 * Base view model for the endorsement screens. It holds the injected services, restores the
 * EndorsementRequestModel from the session key "EndorsementState" or creates a new one, and passes
 * the default policy and a list provider to the sub-request models as validation context. Derived
 * view models call InitializeAsync first and use SaveStateAsync to keep the request model between
 * steps. CreateEndorsementAsync gets the bundle key those steps rely on. CheckForFeature reports
 * whether the endorsement feature flag is on.
 */
using AutoMapper;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class EndorsementViewModel : BaseViewModel
{
    protected readonly IServiceOrchestrator _serviceOrchestrator;
    protected readonly StateManagerContainer _stateManagerContainer;
    protected readonly ILookupService _lookupService;
    protected readonly IValidationService _validationService;
    protected readonly IEndorsementService _endorsementService;
    protected readonly IApplicationUtilityService _appUtilityService;

    /// <summary>
    /// Null until InitializeAsync has fetched the default policy.
    /// </summary>
    protected IPolicy Policy;
    public bool EndorsementsEnabled { get; set; }
    public CommonLookupInfo LookupInfo { get; set; }
    public ExternalListProvider externalListProvider { get; set; } = new ExternalListProvider();

    public EndorsementViewModel(StateManagerContainer stateManagerContainer, ILookupService lookupService,
        IServiceOrchestrator serviceOrchestrator, IValidationService validationService,
        IEndorsementService endorsementService,
        IApplicationUtilityService appUtilityService)
    {
        _stateManagerContainer = stateManagerContainer;
        _lookupService = lookupService;
        _serviceOrchestrator = serviceOrchestrator;
        _validationService = validationService;
        _endorsementService = endorsementService;
        _appUtilityService = appUtilityService;
    }

    public EndorsementRequestModel RequestModel { get; set; }

    public virtual async Task InitializeAsync()
    {
        // The policy is fetched on every initialisation, even when the request model is restored
        // from session.
        Policy = await _serviceOrchestrator.GetDefaultPolicyAsync();
        // This session key is shared with SaveStateAsync and ClearEndorsementState.
        if (await _stateManagerContainer.Session.HasKeyAsync("EndorsementState"))
        {
            RequestModel =
                await _stateManagerContainer.Session.GetAsync<EndorsementRequestModel>(
                    "EndorsementState");
        }
        else
        {
            // A new request model starts with only the quote number; the bundle key is set later
            // by CreateEndorsementAsync.
            RequestModel = new EndorsementRequestModel { QuoteNumber = Policy.QuoteNumber };
        }

        // Gives each sub-model's validation the current policy under the key "Policy".
        RequestModel.AddDriverRequestModel.ValidationContextItems.Add("Policy", Policy);
        RequestModel.AddVehicleRequestModel.ValidationContextItems.Add("Policy", Policy);
        RequestModel.RemoveDriverRequestModel.ValidationContextItems.Add("Policy", Policy);
        RequestModel.RemoveVehicleRequestModel.ValidationContextItems.Add("Policy", Policy);
        RequestModel.YourRateRequestModel.ValidationContextItems.Add("Policy", Policy);
        RequestModel.EndorsementUnderwritingRequestModel.ValidationContextItems.Add("Policy", Policy); 
        // Only the add-vehicle and add-driver models get the list provider, keyed by its type
        // name.
        RequestModel.AddVehicleRequestModel.ValidationContextItems.Add(nameof(ExternalListProvider), externalListProvider);
        RequestModel.AddDriverRequestModel.ValidationContextItems.Add(nameof(ExternalListProvider), externalListProvider);
    }

    /// <summary>
    /// Returns true only when the service creates the endorsement. In that case it stores the
    /// returned bundle key and saves state.
    /// </summary>
    public async Task<bool> CreateEndorsementAsync()
    {
        if (IsBusy)
        {
            return false;
        }

        IsBusy = true;

        // A null quote number is sent as 0. EffectiveDate must be set, because .Value on an empty
        // nullable throws InvalidOperationException.
        var response = await _endorsementService.CreateEndorsementAsync(RequestModel.QuoteNumber.GetValueOrDefault(),
            RequestModel.EffectiveDate.Value);

        if (response.Successful)
        {
            RequestModel.BundleKey = (string)response.Value;
            await SaveStateAsync();
        }

        // IsBusy goes back to false on failure but stays true on success.
        IsBusy = response.Successful;

        // Messages are replaced on both outcomes, so success messages are shown too.
        Messages = new ObservableCollection<string>(response.Messages);

        return IsBusy;
    }

    public async Task SaveStateAsync()
    {
        await _stateManagerContainer.Session.SetAsync("EndorsementState", RequestModel);
    }

    public async Task ClearEndorsementState()
    {
        await _stateManagerContainer.Session.DeleteAsync("EndorsementState");
    }

    /// <summary>
    /// Returns true only when the feature lookup succeeds and lists a feature named
    /// "EnableEndorsement" that is enabled; a failed lookup gives false.
    /// </summary>
    public async Task<bool> CheckForFeature()
    {
        var response = await _appUtilityService.GetAppFeatures(AppName.Encompass);

        if (response.Successful)
        {
            foreach (var feature in response.Value.AppNameFeatures)
            {
                if (feature.Feature is "EnableEndorsement" && feature.Enabled)
                {
                    return true;
                }
            }
        }

        return false;
    }
}
