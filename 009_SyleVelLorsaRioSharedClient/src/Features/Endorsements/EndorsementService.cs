/*
 * Client-side wrapper over the endorsement API contract. Each public method makes one call to
 * IEndorsementApi through the shared IApiCallWrapper and maps the Refit ApiResponse into a
 * ValueResponse or GenericResponse. The class holds no state beyond its two injected
 * collaborators, so call order is not enforced here; the BundleKey that CreateEndorsementAsync
 * yields is what the later bundle methods take. Methods up to the underwriting questions guard
 * with the base class's IsValidResponse, while the additional-interest methods and those after
 * them check only the HTTP success status. When the guard fails, the base class's generic failure
 * response of the method's own result type is returned; otherwise the body's Successful flag,
 * usually its Messages, and a chosen part of the body are copied.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using Refit;
using EvaluationContextOption = SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.EvaluationContextOption;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements
{
    public class EndorsementService : BaseService, IEndorsementService
    {
        /// <summary>
        /// The Refit contract that every method calls; it is protected so derived services can call
        /// endpoints this class does not wrap.
        /// </summary>
        protected readonly IEndorsementApi _endorsementApi;
        /// <summary>
        /// Every API call in this class runs inside _wrap.ExAsync, so whatever the wrapper adds
        /// around a call applies to all of them.
        /// </summary>
        protected readonly IApiCallWrapper _wrap;

        #region *** Constructors ***

        /// <summary>
        /// Both collaborators are stored as given, with no null checks, so a missing dependency
        /// only surfaces on the first call.
        /// </summary>
        public EndorsementService(IEndorsementApi endorsementApi, IApiCallWrapper wrap)
        {
            _endorsementApi = endorsementApi;
            _wrap = wrap;
        }
        #endregion

        /// <summary>
        /// Successful reports only that the call went through, and Value carries the answer, so
        /// Successful true with Value false means the policy is not eligible, not that the call
        /// failed.
        /// </summary>
        public async Task<ValueResponse<bool>> IsPolicyEligibleForEndorsementsAsync(string policyNumber)
        {
            ApiResponse<bool> response = await _wrap.ExAsync(async () => await _endorsementApi.IsPolicyEligibleForEndorsementsAsync(policyNumber));

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<bool>>();

            // Successful is hard-coded to true because a bare bool body has no flag of its own to
            // copy.
            return new ValueResponse<bool>
            {
                Successful = true,
                Value = response.Content
            };
        }

        /// <summary>
        /// Builds the start request from the quote number and effective date, then returns the key
        /// of the opened bundle, which the bundle-keyed methods below take.
        /// </summary>
        public async Task<ValueResponse<BundleKey>> CreateEndorsementAsync(int quoteNumber, DateTime endorsementEffectiveDate)
        {
            ApiResponse<StartEndorsementBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.CreateEndorsementAsync(new StartEndorsementBundleRequest { QuoteNumber = quoteNumber, EffectiveDate = endorsementEffectiveDate}));

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<BundleKey>>();

            // Successful and Messages come from the body, so a refusal by the server still reaches
            // the caller with its messages rather than as the generic failure.
            return new ValueResponse<BundleKey>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                // A refused change opens no bundle: no key.
                Value = response.Content.Info?.Key
            };
        }

        /// <summary>
        /// Only the flag and messages of the add-driver body are kept; the rest of
        /// AddDriverBundleResponse is dropped.
        /// </summary>
        public async Task<GenericResponse> AddDriverAsync(AddDriverBundleRequest request)
        {
            ApiResponse<AddDriverBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.AddDriverAsync(request));
            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();
            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Unlike AddDriverAsync, the whole body is returned as Value alongside the copied flag and
        /// messages, so callers can read its details.
        /// </summary>
        public async Task<ValueResponse<AddVehicleBundleResponse>> AddVehicleAsync(AddVehicleBundleRequest request)
        {
            ApiResponse<AddVehicleBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.AddVehicleAsync(request));

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<AddVehicleBundleResponse>>();

            return new ValueResponse<AddVehicleBundleResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

        /// <summary>
        /// Calls the API's VehicleHistoryAsync endpoint, whose reply is typed as
        /// AddVehicleBundleResponse, but returns only its flag and messages.
        /// </summary>
        public async Task<GenericResponse> AddVehicleHistoryAsync(VehicleHistoryBundleRequest request)
        {
            ApiResponse<AddVehicleBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.VehicleHistoryAsync(request));

            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Passes the caller's request straight through and reduces the body to its Successful flag
        /// and Messages.
        /// </summary>
        public async Task<GenericResponse> RemoveDriverAsync(RemoveDriverBundleRequest request)
        {
            ApiResponse<RemoveDriverBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.RemoveDriverAsync(request));

            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }


        /// <summary>
        /// Same shape as RemoveDriverAsync: one pass-through call, with the body reduced to its
        /// flag and messages.
        /// </summary>
        public async Task<GenericResponse> RemoveVehicleAsync(RemoveVehicleBundleRequest request)
        {
            ApiResponse<RemoveVehicleBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.RemoveVehicleAsync(request));

            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Reads the questions by calling the same sync endpoint that
        /// SaveUnderwritingQuestionsAsync uses, but with a request built from the bundle key alone.
        /// </summary>
        public async Task<ValueResponse<EndorsementQuestionCollection>> GetUnderwritingQuestionsAsync(BundleKey bundleKey)
        {
            ApiResponse<UnderwritingQuestionsBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.SyncUnderwritingQuestionsAsync(new UnderwritingQuestionsBundleRequest(bundleKey)));

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<EndorsementQuestionCollection>>();

            return new ValueResponse<EndorsementQuestionCollection>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content.Questions
            };
        }

        /// <summary>
        /// Sends the quote number and answers through the sync endpoint and returns the question
        /// collection from the reply, so the caller gets the server's copy after saving.
        /// </summary>
        public async Task<ValueResponse<EndorsementQuestionCollection>> SaveUnderwritingQuestionsAsync(BundleKey bundleKey, int quoteNumber, EndorsementQuestionCollection answers)
        {
            ApiResponse<UnderwritingQuestionsBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.SyncUnderwritingQuestionsAsync(new UnderwritingQuestionsBundleRequest(bundleKey, quoteNumber, answers)));

            if (!IsValidResponse(response))
                return GenericFailureResponse<ValueResponse<EndorsementQuestionCollection>>();

            return new ValueResponse<EndorsementQuestionCollection>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content.Questions
            };
        }

        /// <summary>
        /// Wraps a single interest, built from the separate address arguments, in a one-element
        /// list, because the request type carries a list of interests.
        /// </summary>
        public async Task<GenericResponse> AddAdditionalInterestAsync(string DocumentId, int quoteId, int VehicleId, string interestType, string name, string address, string address2, string city, string state, string zip)
        {
            // Zip is set to the Primary part of PostalCode.Parse(zip), not the raw string, so any
            // other part of the parsed code is not sent.
            var adder = new AdditionalInterestRequest()
            {
                Name = name,
                AdditionalInterestType = interestType,
                Address = address,
                Address2 = address2,
                City = city,
                State = state,
                Zip = PostalCode.Parse(zip).Primary
            };

            // The list is created empty here and filled on the next statement; the request carries
            // the document, quote and vehicle identifiers only once for all its entries.
            var request = new AddAdditionalInterestBundleRequest()
            {
                DocumentId = DocumentId,
                QuoteId = quoteId,
                VehicleId = VehicleId,
                AdditionalInterestRequests = new List<AdditionalInterestRequest>()
            };
            request.AdditionalInterestRequests.Add(adder);
            ApiResponse<AddAdditionalInterestBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.AddAdditionalInterestAsync(request));

            // From here down, the guard is the HTTP success status alone rather than
            // IsValidResponse.
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Builds a single change of one patch operation and sends it for the given document, quote
        /// and vehicle.
        /// </summary>
        public async Task<GenericResponse> ChangeAdditionalInterestAsync(string DocumentId, int quoteId, int VehicleId, string interestType)
        {
            // The patch replaces the Name field with the interestType argument; Path and Operation
            // are fixed strings.
            var patcher = new PatchDocument()
            {
                Path = "Name",
                Operation = "Replace",
                Value = interestType
            };
            // AdditionalInterestNumber is fixed at 0. The brace form after PatchDocument is a
            // collection initializer, so patcher is added to the collection the object already
            // holds instead of a new one being assigned.
            var change = new AdditionalInterestChange()
            {
                AdditionalInterestNumber = 0,
                PatchDocument = { patcher }
            };
            // AdditionalInterestChanges is filled the same way, by adding change to the collection
            // the request already holds.
            var request = new ChangeAdditionalInterestBundleRequest()
            {
                DocumentId = DocumentId,
                QuoteId = quoteId,
                VehicleId = VehicleId,
                AdditionalInterestChanges = { change }
            };
            ApiResponse<ChangeAdditionalInterestBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.ChangeAdditionalInterestAsync(request));

            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// The numbers in changedInterestNumbers pick which interests are removed; the request
        /// holds that same list rather than a copy.
        /// </summary>
        public async Task<GenericResponse> RemoveAdditionalInterestAsync(string DocumentId, int quoteId, int VehicleId, string interestType, List<int> changedInterestNumbers)
        {
            // interestType is not placed in this request; only the identifiers and the number list
            // are sent.
            var request = new RemoveAdditionalInterestBundleRequest()
            {
                DocumentId = DocumentId,
                QuoteId = quoteId,
                VehicleId = VehicleId,
                AdditionalInterestNumbers = changedInterestNumbers
            };
            ApiResponse<RemoveAdditionalInterestBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.RemoveAdditionalInterestAsync(request));

            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Passes the request to the API's ApplyCoverage endpoint and keeps only the flag and
        /// messages of the reply.
        /// </summary>
        public async Task<GenericResponse> ApplyCoveragesAsync(ApplyCoveragesBundleRequest request)
        {
            ApiResponse<ApplyCoveragesBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.ApplyCoverage(request));

            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Builds the rate-change request from the bundle key and quote number and returns the
        /// whole reply as Value, so the caller reads the rate figures from it.
        /// </summary>
        public async Task<ValueResponse<PolicyRateChangeResponse>> GetEndorsementRateChangeAsync(BundleKey BundleKey, int QuoteNumber)
        {
            var request = new PolicyRateChangeRequest(BundleKey, QuoteNumber);

            ApiResponse<PolicyRateChangeResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.GetEndorsementRateChangeAsync(request));

            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<PolicyRateChangeResponse>>();

            return new ValueResponse<PolicyRateChangeResponse>()
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

        /// <summary>
        /// The evaluation context is set on the request through an object initializer after the
        /// bundle key is given to the constructor.
        /// </summary>
        public async Task<ValueResponse<ValidateBundleResponse>> ValidateBundleAsync(BundleKey bundleKey, EvaluationContextOption evaluationContext)
        {
            ApiResponse<ValidateBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.Validate(new ValidateBundleRequest(bundleKey) { ContextOption = evaluationContext }));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<ValidateBundleResponse>>();

            return new ValueResponse<ValidateBundleResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

        /// <summary>
        /// Builds a PreviewBundleRequest from the key alone; the reply is typed as
        /// StartEndorsementBundleResponse, the same type the start call returns.
        /// </summary>
        public async Task<ValueResponse<StartEndorsementBundleResponse>> PreviewBundleAsync(BundleKey bundleKey)
        {
            ApiResponse<StartEndorsementBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.PreviewBundle(new PreviewBundleRequest(bundleKey)));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<StartEndorsementBundleResponse>>();

            // Preview returns the flag and messages, and the whole preview body as Value.
            return new ValueResponse<StartEndorsementBundleResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

        /// <summary>
        /// Only Successful and Value are set here; Messages is not copied onto the wrapper, so
        /// callers read anything else from the body in Value.
        /// </summary>
        public async Task<ValueResponse<BillingSummaryBundleResponse>> GetBillingSummaryAsync(BillingSummaryBundleRequest request)
        {
            
            ApiResponse<BillingSummaryBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.GetBillingSummaryAsync(request));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<BillingSummaryBundleResponse>>();

            return new ValueResponse<BillingSummaryBundleResponse>
            {
                Successful = response.Content.Successful,
                Value = response.Content
            };
        }
        /// <summary>
        /// As with the billing summary, the wrapper gets only the flag, and the full finish body is
        /// exposed as Value.
        /// </summary>
        public async Task<ValueResponse<FinishEndorsementBundleResponse>> FinishBundleAsync(FinishEndorsementBundleRequest request)
        {
            ApiResponse<FinishEndorsementBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.FinishBundle(request));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<FinishEndorsementBundleResponse>>();

            return new ValueResponse<FinishEndorsementBundleResponse>
            {
                Successful = response.Content.Successful,
                Value = response.Content
            };
        }

        /// <summary>
        /// Value is the Info part of the history body, not the whole body, so callers get the
        /// history collection directly.
        /// </summary>
        public async Task<ValueResponse<EndorsementHistoryCollection>> GetEndorsementHistoryAsync(EndorsementHistoryBundleRequest request)
        {
            ApiResponse<EndorsementHistoryBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.GetEndorsementHistoryAsync(request));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<EndorsementHistoryCollection>>();

            return new ValueResponse<EndorsementHistoryCollection>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content.Info
            };
        }

        /// <summary>
        /// Passes the request through and returns the whole available-coverages body as Value with
        /// its flag and messages.
        /// </summary>
        public async Task<ValueResponse<AvailableCoveragesBundleResponse>> GetAvailableCoveragesAsync(AvailableCoveragesBundleRequest request)
        {
            ApiResponse<AvailableCoveragesBundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.GetAvailableCoverages(request));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<AvailableCoveragesBundleResponse>>();

            return new ValueResponse<AvailableCoveragesBundleResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

        /// <summary>
        /// Unlike the other bundle methods, the key itself is passed to the API rather than being
        /// wrapped in a request object.
        /// </summary>
        public async Task<ValueResponse<BundleResponse>> GetBundleAsync(BundleKey bundleKey)
        {
            ApiResponse<BundleResponse> response = await _wrap.ExAsync(async () => await _endorsementApi.GetBundle(bundleKey));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<BundleResponse>>();

            return new ValueResponse<BundleResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Value = response.Content
            };
        }

        /// <summary>
        /// The state string and postal code are passed unchanged to the API, which answers with a
        /// bare bool.
        /// </summary>
        public async Task<ValueResponse<bool>> GetIsMoratoriumAsync(string State, PostalCode postalCode)
        {
            ApiResponse<bool> response = await _wrap.ExAsync(async () => await _endorsementApi.GetIsMoratoriumAsync(State, postalCode));
            if (!response.IsSuccessStatusCode)
                return GenericFailureResponse<ValueResponse<bool>>();

            // By this point the status check has passed, so Successful is always true here, and
            // Value carries the moratorium answer.
            return new ValueResponse<bool>
            {
                Successful = response.IsSuccessStatusCode,
                Value = response.Content
            };
        }
    }
}
