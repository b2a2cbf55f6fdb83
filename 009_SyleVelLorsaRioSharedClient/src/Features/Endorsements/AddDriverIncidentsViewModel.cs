/*
 * Prepares the add-driver-incidents endorsement screen: after base initialization it loads the
 * violation lookup list for the current policy, and its submit check refuses only while another
 * operation is busy.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements
{
    public class AddDriverIncidentsViewModel : EndorsementViewModel
    {
        public AddDriverIncidentsViewModel(StateManagerContainer stateManagerContainer, ILookupService lookupService, IServiceOrchestrator serviceOrchestrator, IValidationService validationService, IEndorsementService endorsementService, IApplicationUtilityService appUtilityService) :
            base(stateManagerContainer, lookupService, serviceOrchestrator, validationService, endorsementService, appUtilityService)
        {
            
        }

        public override async Task InitializeAsync()
        {
            await base.InitializeAsync();
            ValueResponse<CommonLookupInfo> lookupResponse;
            // Only the Violation option is requested, keyed by Policy.PolicyNumber, which is read
            // after base initialization has run.
            lookupResponse = await _lookupService.GetCommonOptionsAsync(Policy.PolicyNumber, CommonLookupOption.Violation);
            if (lookupResponse.Successful)
            {
                LookupInfo = lookupResponse.Value;
            }
            else
            {
                // On failure LookupInfo keeps its previous value and the lookup messages replace
                // the whole Messages collection.
                Messages = new ObservableCollection<string>(lookupResponse.Messages);
            }
        }

        public async Task<bool> SubmitAsync()
        {
            // Returns false while IsBusy is set and true otherwise; IsBusy itself is not changed
            // here.
            if (IsBusy) return false;

            return true;
        }
    }
}
