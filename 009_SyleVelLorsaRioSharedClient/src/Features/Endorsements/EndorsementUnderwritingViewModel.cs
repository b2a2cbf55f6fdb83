/*
 * Loads the underwriting questions for the endorsement bundle, gives each unanswered one a default
 * answer and copies them into the request model. Submission saves those answers, validates the
 * bundle in the underwriting context, and saves session state only when no stop-level item comes
 * back. InitializeAsync must run before SubmitAsync, because submission reads the bundle key,
 * quote number and question collection that initialisation sets up. IsBusy keeps a second
 * submission from starting while one is in progress.
 */
using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Lookup;
using SyleVel.LorsaRio.Shared.Client.Features.Validation;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class EndorsementUnderwritingViewModel : EndorsementViewModel
{
    public EndorsementQuestionCollection UnderwritingQuestions { get; set; }

    public EndorsementUnderwritingViewModel(StateManagerContainer stateManagerContainer, ILookupService lookupService,
        IServiceOrchestrator serviceOrchestrator, IValidationService validationService,
        IEndorsementService endorsementService, IApplicationUtilityService appUtilityService) : base(
        stateManagerContainer, lookupService, serviceOrchestrator, validationService, endorsementService, appUtilityService)
    {
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The bundle key comes from the request model that base.InitializeAsync restores from
        // session, so the base call has to come first.
        var response = await _endorsementService.GetUnderwritingQuestionsAsync((BundleKey)RequestModel.BundleKey);

        if (!response.Successful)
        {
            // A failed fetch shows its messages but does not stop here; a null Value is handled by
            // the loop below.
            Messages = new ObservableCollection<string>(response.Messages);
        }

        UnderwritingQuestions = response.Value;

        // Both holders are replaced on each initialisation, so running it twice does not add every
        // question twice.
        RequestModel.EndorsementUnderwritingRequestModel.UWQuestions = new List<EndorsementQuestion>();
        RequestModel.EndorsementUnderwritingRequestModel.UnderwritingQuestions = new EndorsementQuestionCollection();
        foreach (var question in response.Value ?? new EndorsementQuestionCollection())
        {
            if (question is null)
            {
                continue;
            }
            
            var unanswered = string.IsNullOrEmpty(question.Answer);
            if (unanswered)
            {
                // Takes the key of the last answer option as the default, so a question with
                // options "Yes" then "No" would start as the key of "No".
                question.Answer = question.AnswerOptions.LastOrDefault().Key;
            }

            // This runs after the default above, so an unanswered question of this kind gets "1"
            // instead.
            if (unanswered && question.Name == "RVSoleOwnerV2") // This question insists that it defaults to true
            {
                question.Answer = "1";
            }

            RequestModel.EndorsementUnderwritingRequestModel.UnderwritingQuestions.Add(question);
            // The same question instance goes into both holders, so an answer changed through
            // either one shows in the other.
            RequestModel.EndorsementUnderwritingRequestModel.UWQuestions.Add(question);
        }
    }

    /// <summary>
    /// Returns true only when the save succeeds and validation succeeds with no stop item; a busy
    /// instance, a failed save or a blocking validation returns false.
    /// </summary>
    public async Task<bool> SubmitAsync()
    {
        if (IsBusy)
        {
            return false;
        }

        IsBusy = true;
        Messages.Clear();
        
        var response = await _endorsementService.SaveUnderwritingQuestionsAsync((BundleKey)RequestModel.BundleKey,
            RequestModel.QuoteNumber.Value,
            RequestModel.EndorsementUnderwritingRequestModel.UnderwritingQuestions);

        if (!response.Successful)
        {
            Messages = new ObservableCollection<string>(response.Messages);
            IsBusy = false;
            // IsBusy was just set to false, so this returns false.
            return IsBusy;
        }

        var validationResponse = await _endorsementService.ValidateBundleAsync((BundleKey)RequestModel.BundleKey,
            EvaluationContextOption.Underwriting);

        // A validation call can succeed and still block the submission when any returned item is
        // marked IsStop.
        if (!validationResponse.Successful || validationResponse.Value.Value.Any(i => i.IsStop))
        {
            Messages = new ObservableCollection<string>(validationResponse.Messages);
            if (validationResponse.Value?.Value != null)
            {
                foreach (var errorResponse in validationResponse.Value.Value)
                {
                    // Adds each stop description only once and skips descriptions already among
                    // the response messages.
                    if (errorResponse.IsStop && !Messages.Contains(errorResponse.Description))
                    {
                        Messages.Add(errorResponse.Description);
                    }
                }
            }

            IsBusy = false;
            return IsBusy;
        }

        await SaveStateAsync();
        // On success IsBusy stays true, so any later submit on this instance returns false at
        // once.
        IsBusy = validationResponse.Successful;
        return IsBusy;
    }
}
