/*
 * After the base initialisation restores the endorsement request model, loads the endorsement
 * history for its bundle key. The history is stored on success; on failure Messages is replaced
 * with the service messages. AmountDue and AmountPaid are plain settable values that nothing in
 * this class assigns.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class PolicyUpdateViewModel : EndorsementViewModel
{
    public EndorsementHistoryCollection endorsementHistory { get; set; }
    public decimal AmountDue { get; set; }
    public decimal AmountPaid { get; set; }

    public PolicyUpdateViewModel(StateManagerContainer stateManagerContainer, ILookupService lookupService,
        IServiceOrchestrator serviceOrchestrator, IValidationService validationService,
        IEndorsementService endorsementService, ICoveragesService coveragesService, IApplicationUtilityService appUtilityService) : base(
        stateManagerContainer, lookupService, serviceOrchestrator, validationService, endorsementService, appUtilityService)
    {
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var endorsementHistoryResponse =
            await _endorsementService.GetEndorsementHistoryAsync(new EndorsementHistoryBundleRequest((BundleKey)RequestModel.BundleKey));

        if (endorsementHistoryResponse.Successful)
        {
            endorsementHistory = endorsementHistoryResponse.Value;
        }
        else
        {
            // On failure endorsementHistory keeps its earlier value, which is null on a new
            // instance.
            Messages = Messages = new ObservableCollection<string>(endorsementHistoryResponse.Messages);
        }
    }
}
