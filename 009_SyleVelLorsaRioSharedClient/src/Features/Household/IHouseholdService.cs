/*
 * Declares asynchronous household-policy account tasks: fetching summary documents for a policy,
 * enrolling in and confirming paperless delivery, registering an email address, updating contact
 * details, checking and acknowledging undeliverable-mail notices, and reading mortgage bill
 * structures by policy id. Some members wrap a GenericResponse inside a ValueResponse, so callers
 * unwrap two levels.
 */
using System;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Household;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;
using SyleVel.LorsaRio.Shared.Client.Features.Payments;
using SyleVel.LorsaRio.Shared.Client.Features.Household.Profile;
using SyleVel.LorsaRio.Shared.Client.Features.Household.MortgageBillStructure;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household
{
    public interface IHouseholdService
    {
        Task<ListResponse<PolicyDocumentModel>> GetPolicySummaryDocumentsAsync(IPolicy policy);

        /// <summary>
        /// insEmail is optional and defaults to an empty string. The consent date is a non-nullable
        /// DateTime, so a value must be passed even when paperless is not selected.
        /// </summary>
        Task<GenericResponse> EnrollPaperlessAsync(bool allowMarketingEmails, int employeeNumber, bool isESignatureSelected, bool isGoPaperlessSelected, DateTime goPaperlessConsentDate, string loginType, int policyId, string userName, string insEmail = "");

        Task<GenericResponse> ConfirmPaperlessEnrollmentAsync(int employeeNumber, string itemType, int policyId, string updateStatus);

        Task<ValueResponse<GenericResponse>> RegisterEmailAddress(UpdateEmailAddressRequestModel request);

        /// <summary>
        /// Email and mailing-address changes travel together in one call, along with both marketing
        /// flags.
        /// </summary>
        Task<ValueResponse<GenericResponse>> UpdateContactInfo(UpdateHOEmailAddressRequestModel emailRequest, 
            UpdateMailingAddressRequestModel mailingAddressRequest,
            bool allowMarketingEmails, bool emailOptIn);

        /// <summary>
        /// Both notice members take the policy number and suffix as strings; the update variant
        /// returns an UpdateActionTakenResponse instead.
        /// </summary>
        Task<ValueResponse<UndeliverableMailNotificationResponse>> UndeliverableMailNotification(string policyNumber, string policySuffix);
        Task<ValueResponse<UpdateActionTakenResponse>> UndeliverableMailNotificationUpdate(string policyNumber, string policySuffix);

        Task<ValueResponse<MortgageBillStructuresModel>> GetMortgageBillStructures(int policyId);
    }
}
