/*
 * Declares the asynchronous contract for policy endorsements: checking whether a policy number is
 * eligible, opening an endorsement from a quote number and effective date, adding or removing
 * drivers, vehicles and additional interests, applying coverages, and then rating, validating,
 * previewing, billing and finishing the bundle. CreateEndorsementAsync is the only member that
 * returns a BundleKey. Six other members take a BundleKey as their first argument, so that key is
 * what ties later steps to the bundle a caller opened. Results come back wrapped in
 * ValueResponse<T> or GenericResponse, not as bare values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;
using PolicyRateChange = SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response.PolicyRateChangeResponse;
using Context = SyleVel.LorsaRio.Models.BusinessEntity.Quote.QuoteContext;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements
{
    public interface IEndorsementService
    {
        Task<ValueResponse<bool>> IsPolicyEligibleForEndorsementsAsync(string policyNumber);
        Task<ValueResponse<BundleKey>> CreateEndorsementAsync(int quoteNumber, DateTime endorsementEffectiveDate);
        Task<GenericResponse> AddDriverAsync(AddDriverBundleRequest request);
        Task<ValueResponse<AddVehicleBundleResponse>> AddVehicleAsync(AddVehicleBundleRequest request);
        Task<GenericResponse> AddVehicleHistoryAsync(VehicleHistoryBundleRequest request);
        Task<GenericResponse> RemoveDriverAsync(RemoveDriverBundleRequest request);
        Task<GenericResponse> RemoveVehicleAsync(RemoveVehicleBundleRequest request);
        Task<ValueResponse<EndorsementQuestionCollection>> GetUnderwritingQuestionsAsync(BundleKey bundleKey);
        Task<ValueResponse<EndorsementQuestionCollection>> SaveUnderwritingQuestionsAsync(BundleKey bundleKey, int quoteNumber, EndorsementQuestionCollection answers);
        /// <summary>
        /// The three additional-interest members identify their target by document id, quote id and
        /// vehicle id rather than by BundleKey. This one also carries the lienholder address as
        /// separate flat strings.
        /// </summary>
        Task<GenericResponse> AddAdditionalInterestAsync(string DocumentId, int quoteId, int VehicleId, string interestType, string name, string address, string address2, string city, string state, string zip);
        Task<GenericResponse> ChangeAdditionalInterestAsync(string DocumentId, int quoteId, int VehicleId, string interestType);
        /// <summary>
        /// changedInterestNumbers lists which interest entries the removal touches, alongside the
        /// same identifying triple and interest type used by the add and change calls.
        /// </summary>
        Task<GenericResponse> RemoveAdditionalInterestAsync(string DocumentId, int quoteId, int VehicleId, string interestType, List<int> changedInterestNumbers);
        Task<GenericResponse> ApplyCoveragesAsync(ApplyCoveragesBundleRequest request);
        /// <summary>
        /// Needs both the bundle key and the quote number, unlike the other key-based members,
        /// which take the key alone or with a request object.
        /// </summary>
        Task<ValueResponse<PolicyRateChange>> GetEndorsementRateChangeAsync(BundleKey BundleKey, int QuoteNumber);
        Task<ValueResponse<ValidateBundleResponse>> ValidateBundleAsync(BundleKey bundleKey, EvaluationContextOption evaluationContext);
        Task<ValueResponse<StartEndorsementBundleResponse>> PreviewBundleAsync(BundleKey bundleKey);
        Task<ValueResponse<BillingSummaryBundleResponse>> GetBillingSummaryAsync(BillingSummaryBundleRequest request);
        Task<ValueResponse<FinishEndorsementBundleResponse>> FinishBundleAsync(FinishEndorsementBundleRequest request);
        Task<ValueResponse<EndorsementHistoryCollection>> GetEndorsementHistoryAsync(EndorsementHistoryBundleRequest request);
        Task<ValueResponse<AvailableCoveragesBundleResponse>> GetAvailableCoveragesAsync(AvailableCoveragesBundleRequest request);
        Task<ValueResponse<BundleResponse>> GetBundleAsync(BundleKey bundleKey);
        /// <summary>
        /// Takes a state and postal code only, with no bundle or policy, so it can be asked before
        /// an endorsement is opened.
        /// </summary>
        Task<ValueResponse<bool>> GetIsMoratoriumAsync(string State, PostalCode postalCode);
    }
}
