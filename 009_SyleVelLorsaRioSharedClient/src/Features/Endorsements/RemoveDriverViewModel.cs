/*
 * Removes the selected drivers from the endorsement bundle, one service call per driver.
 * SubmitAsync saves the request model to session, then sends a removal request for each driver
 * that has a unit number. It stops at the first failure and shows that failure's messages.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class RemoveDriverViewModel : EndorsementViewModel
{
    public RemoveDriverViewModel(StateManagerContainer stateManagerContainer, ILookupService lookupService,
        IServiceOrchestrator serviceOrchestrator, IValidationService validationService,
        IEndorsementService endorsementService, IApplicationUtilityService appUtilityService) : base(
        stateManagerContainer, lookupService, serviceOrchestrator, validationService, endorsementService,
        appUtilityService)
    {
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
    }

    public async Task<bool> SubmitAsync()
    {
        if (IsBusy)
        {
            return false;
        }

        IsBusy = true;

        // State is saved before any removal, so the selection is kept even if a call fails.
        await SaveStateAsync();
        
        // Drivers must be set; looping over a null list throws.
        foreach (var driver in RequestModel.RemoveDriverRequestModel.Drivers)
        {
            // Drivers without a unit number are skipped and count as neither success nor failure.
            if (driver.UnitNumber.HasValue)
            {
                var request = new RemoveDriverBundleRequest
                {
                    BundleKey = (BundleKey)RequestModel.BundleKey,
                    QuoteNumber = RequestModel.QuoteNumber.Value,
                    DriverNumber = driver.UnitNumber.Value
                };
                var response = await _endorsementService.RemoveDriverAsync(request);
                if (!response.Successful)
                {
                    IsBusy = false;
                    Messages = new ObservableCollection<string>(response.Messages);
                    // Drivers removed earlier in the loop stay removed; a failure only stops the
                    // remaining ones.
                    return false;
                }
            }      
        }
        // Success leaves IsBusy true, so a repeat submit on this instance returns false.
        return true;
    }
}
