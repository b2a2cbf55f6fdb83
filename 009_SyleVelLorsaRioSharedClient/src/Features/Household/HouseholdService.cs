/*
 * Wraps the household API for client features. Each public method builds a request object, sends
 * it through the call wrapper with the same three boolean flags and its own trailing number, and
 * turns the reply into a GenericResponse, ListResponse or ValueResponse. When IsValidResponse
 * rejects a reply, a generic failure of the matching response type is returned and the reply's
 * Content is never read. The two contact-info updates share a helper that splits policy phone
 * numbers into area code, prefix, line number and extension fields. The profile service is
 * consulted only by RegisterEmailAddress, to fill in phone numbers the caller left out.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Household;
using SyleVel.LorsaRio.Models.BusinessEntity.Household.UpdateContactInfo;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.PolicyDocuments;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Household.MortgageBillStructure;
using SyleVel.LorsaRio.Shared.Client.Features.Household.Profile;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;
using SyleVel.LorsaRio.Shared.Client.Features.Profile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ContactInformation = SyleVel.LorsaRio.Models.BusinessEntity.Household.ContactInformation;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household
{
    /// <summary>
    /// Client-side household operations: paperless enrollment, policy summary documents,
    /// contact-info updates, undeliverable-mail notices and mortgagee-bill structures, all routed
    /// through BaseService's response checks.
    /// </summary>
    public class HouseholdService : BaseService, IHouseholdService
    {
        /// <summary>
        /// API client that performs the household calls; every request in this class goes through
        /// it.
        /// </summary>
        protected readonly IHouseholdApi _householdApi;
        /// <summary>
        /// Used only to load a policy's phone numbers when an email registration arrives without
        /// any.
        /// </summary>
        protected readonly IProfileService _profileService;
        /// <summary>
        /// Every API call is run through this wrapper, and its result is what IsValidResponse
        /// inspects.
        /// </summary>
        protected readonly IApiCallWrapper _wrap;

        /// <summary>
        /// Stores the three dependencies as given, with no checks of its own.
        /// </summary>
        public HouseholdService(IHouseholdApi householdApi, IApiCallWrapper callWrapper, IProfileService profileService)
        {
            _householdApi = householdApi;
            _profileService = profileService;
            _wrap = callWrapper;
        }

        /// <summary>
        /// Sends a confirmation for a paperless item and copies only Successful and Messages from
        /// the reply into a new GenericResponse.
        /// </summary>
        public async Task<GenericResponse> ConfirmPaperlessEnrollmentAsync(int employeeNumber, string itemType, int policyId, string updateStatus)
        {
            var response = await _wrap.ExAsync(async () =>
                await _householdApi.ConfirmAsync(new ConfirmGoPaperlessRequest
                {
                        EmployeeNumber = employeeNumber,
                        ItemType = itemType,
                        PolicyId = policyId,
                        UpdateStatus = updateStatus
                    }),
                true,
                false,
                false,
                45);
            // Content is read only after this check passes, so a rejected reply never reaches the
            // property copies below.
            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<GenericResponse>();
            }
            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };

        }

        /// <summary>
        /// Sends a paperless enrollment with all of the caller's choices; insEmail is sent as an
        /// empty string when the caller omits it.
        /// </summary>
        public async Task<GenericResponse> EnrollPaperlessAsync(bool allowMarketingEmails, int employeeNumber, bool isESignatureSelected, bool isGoPaperlessSelected, DateTime goPaperlessConsentDate, string loginType, int policyId, string userName, string insEmail = "")
        {
            var response = await _wrap.ExAsync(async () =>
                await _householdApi.EnrollAsync(new EnrollGoPaperlessRequest
                {
                    AllowMarketingEmails = allowMarketingEmails,
                    EmployeeNumber = employeeNumber,
                    IsESignatureSelected = isESignatureSelected,
                    IsGoPaperlessSelected = isGoPaperlessSelected,
                    GoPaperlessConsentDate = goPaperlessConsentDate, 
                    LoginType = loginType,
                    PolicyId = policyId,
                    UserName = userName,
                    InsEmail = insEmail
                }),
                true,
                false,
                false,
                73);

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<GenericResponse>();
            }
            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
          
        }

        /// <summary>
        /// Fetches the summary documents for one policy and converts each returned entry with
        /// PolicyDocumentModel.FromBusinessEntity.
        /// </summary>
        public async Task<ListResponse<PolicyDocumentModel>> GetPolicySummaryDocumentsAsync(IPolicy policy)
        {
            var policyNumber = policy.PolicyNumber;

            // Keeps only the part before the first dash, the same trimming FormatPolicyNumber
            // does: "1234567-01" becomes "1234567", and a number with no dash is sent unchanged.
            if (policyNumber.Contains("-"))
            {
                // With RemoveEmptyEntries a leading dash is skipped, so "-01" yields "01"; a
                // string made only of dashes yields an empty array and FirstOrDefault gives null.
                var s = policyNumber.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                policyNumber = s.FirstOrDefault();
            }

            // EffectiveDate is read with .Value, so the policy must carry an effective date or
            // this throws InvalidOperationException before any call is made; AME and ePost
            // documents are always excluded.
            var response = await _wrap.ExAsync(async () =>
                await _householdApi.GetPolicySummaryDocumentsAsync(
                    1,
                    new GetPolicySummaryDocsRequest
                    {
                        PolicyID = policy.PolicyId,
                        PolicyNumber = policyNumber,
                        EffectiveDate = policy.EffectiveDate.Value,
                        IncludeAME = false,
                        IncludeEpostDocs = false,
                        Product = policy.NPSType
                    }),
                true,
                false,
                false,
                106);

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ListResponse<PolicyDocumentModel>>();
            }
            // Each PolicyDocsInfo entry becomes one model in the same order; the list is read
            // directly, so a valid reply is expected to include it.
            return new ListResponse<PolicyDocumentModel>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages,
                Items = response.Content.PolicyDocsInfo.Select(doc => PolicyDocumentModel.FromBusinessEntity(doc)).ToList()
            };
        }

        /// <summary>
        /// Registers a new email address for a policy while resending its phone numbers in the same
        /// contact update.
        /// </summary>
        public async Task<ValueResponse<GenericResponse>> RegisterEmailAddress(UpdateEmailAddressRequestModel request)
        {
            // When the caller sends no phone numbers, they are loaded from the profile and written
            // back onto the caller's request object. If that lookup fails, the list stays null and
            // the update is sent with null phone numbers.
            if (request.PhoneNumbers == null)
            {
                var phoneNumberResponse = await _profileService.GetPhoneNumbersAsync(request.PolicyId);
                if (phoneNumberResponse.Successful)
                {
                    request.PhoneNumbers = phoneNumberResponse.Items.Select(c => c.ToBusinessEntity())?.ToList();
                }
            }

            // Numbers are reshaped into the household form; entries with fewer than ten digits are
            // dropped here.
            var phoneNumbers = ConvertBusinessToHomeownersPhoneNumbers(request.PhoneNumbers);

            // The effective date is stamped with the current UTC time at the moment the request is
            // built.
            UpdateContactInfoRequest updateRequest = new UpdateContactInfoRequest
            {
                ContactInformation = new ContactInformation
                {
                    EmailAddress = request.EmailAddress,
                    PhoneNumbers = phoneNumbers
                },
                PolicyId = request.PolicyId,
                EmployeeNumber = request.EmployeeNumber,
                UserName = request.Username,
                DateEffective = DateTime.UtcNow
            };

                var response = await _wrap.ExAsync(async () =>
                    await _householdApi.UpdateContactInfo(updateRequest),
                    true,
                    false,
                    false,
                    156);

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<GenericResponse>>();
            }
            return new ValueResponse<GenericResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Sends email, phone numbers, mailing address and both email permission flags in one
        /// contact update.
        /// </summary>
        public async Task<ValueResponse<GenericResponse>> UpdateContactInfo(UpdateHOEmailAddressRequestModel emailRequest, UpdateMailingAddressRequestModel mailingAddressRequest, bool allowMarketingEmails, bool emailOptIn)
        {
            var phoneNumbers = ConvertBusinessToHomeownersPhoneNumbers(emailRequest.PhoneNumbers);

            UpdateContactInfoRequest updateRequest = new UpdateContactInfoRequest
            {
                ContactInformation = new ContactInformation
                {
                    EmailAddress = (string.IsNullOrEmpty(emailRequest.EmailAddress?.Trim())) ? emailRequest.CurrentEmailAddress : emailRequest.EmailAddress,
                    PhoneNumbers = phoneNumbers,
                    AllowMarketingEmails = allowMarketingEmails,
                    AllowTransactionalEmails = emailOptIn
                },
                MailingAddress = mailingAddressRequest.ToBusinessEntity(),
                PolicyId = emailRequest.PolicyId,
                EmployeeNumber = emailRequest.EmployeeNumber,
                UserName = emailRequest.Username,
                DateEffective = DateTime.UtcNow
            };

            var response = await _wrap.ExAsync(async () =>
                await _householdApi.UpdateContactInfo(updateRequest),
                true,
                false,
                false,
                188);

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<GenericResponse>>();
            }
            return new ValueResponse<GenericResponse>
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Returns null for a null list rather than an empty one. Otherwise each entry's digits are
        /// split by position, and entries with fewer than ten digits are skipped.
        /// </summary>
        private List<SyleVel.LorsaRio.Models.BusinessEntity.Household.PhoneNumber> ConvertBusinessToHomeownersPhoneNumbers(List<SyleVel.LorsaRio.Models.BusinessEntity.Policy.PhoneNumber> phoneNumbers)
        {
            if (phoneNumbers == null)
            {
                return null;
            }
            var result = new List<SyleVel.LorsaRio.Models.BusinessEntity.Household.PhoneNumber>();
            // Priorities start at 1 and advance only for numbers that are kept, so a skipped entry
            // leaves no gap.
            int priority = 0;

            foreach (var number in phoneNumbers)
            {
                // All non-digit characters are removed, e.g. "(555) 123-4567 x89" becomes
                // "555123456789".
                var num = Regex.Replace(number.Number, "[^0-9]", String.Empty);
                // Exactly ten digits: three for the area code, three for the prefix, four for the
                // line number, and an empty extension. Missing call and text permissions default
                // to false.
                if (num.Length == 10)
                {
                    result.Add(new SyleVel.LorsaRio.Models.BusinessEntity.Household.PhoneNumber
                    {
                        AllowServiceCalls = number.AllowServiceCalls ?? false,
                        AllowServiceTexts = number.AllowServiceTexts ?? false,
                        AreaCode = new string(num.Take(3).ToArray()),
                        Prefix = new string(num.Skip(3).Take(3).ToArray()),
                        LineNumber = new string(num.Skip(6).Take(4).ToArray()),
                        Priority = ++priority,
                        Type = number.Type,
                        Extension = string.Empty
                    });
                }
                else if (num.Length > 10)
                {
                    // More than ten digits: the first ten are split as above and everything after
                    // them becomes the extension, so "555123456789" gives 555, 123, 4567 and "89".
                    result.Add(new SyleVel.LorsaRio.Models.BusinessEntity.Household.PhoneNumber
                    {
                        AllowServiceCalls = number.AllowServiceCalls ?? false,
                        AllowServiceTexts = number.AllowServiceTexts ?? false,
                        AreaCode = new string(num.Take(3).ToArray()),
                        Prefix = new string(num.Skip(3).Take(3).ToArray()),
                        LineNumber = new string(num.Skip(6).Take(4).ToArray()),
                        Priority = ++priority,
                        Type = number.Type,
                        Extension = num.Substring(10)
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Asks whether an undeliverable-mail notice exists for the policy number and suffix, and
        /// returns the whole reply as Value along with its Successful and Messages.
        /// </summary>
        public async Task<ValueResponse<UndeliverableMailNotificationResponse>> UndeliverableMailNotification(string policyNumber, string policySuffix)
        {
                var response = await _wrap.ExAsync(async () =>
                    await _householdApi.UndeliverableMailNotification(new UndeliverableMailRequest
                    {
                        PolicyNumber = policyNumber,
                        PolicySuffix = policySuffix
                    }),
                    true,
                    false,
                    false,
                    247);

                if (!IsValidResponse(response))
                {
                    return GenericFailureResponse<ValueResponse<UndeliverableMailNotificationResponse>>();
                }
                return new ValueResponse<UndeliverableMailNotificationResponse> { Successful = response.Content.Successful, Messages = response.Content.Messages, Value = response.Content};
        }

        /// <summary>
        /// Uses the same request shape as the notification lookup but calls the update endpoint,
        /// returning that reply as Value.
        /// </summary>
        public async Task<ValueResponse<UpdateActionTakenResponse>> UndeliverableMailNotificationUpdate(string policyNumber, string policySuffix)
        {
            var response = await _wrap.ExAsync(async () =>
                await _householdApi.UndeliverableMailNotificationUpdate(new UndeliverableMailRequest
                {
                    PolicyNumber = policyNumber,
                    PolicySuffix = policySuffix
                }),
                true,
                false,
                false,
                266);

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<UpdateActionTakenResponse>>();
            }
            return new ValueResponse<UpdateActionTakenResponse> { Successful = response.Content.Successful, Messages = response.Content.Messages, Value = response.Content };
        }

        /// <summary>
        /// Loads the structures that carry a mortgagee bill for a policy and wraps them with the
        /// requested policy id.
        /// </summary>
        public async Task<ValueResponse <MortgageBillStructuresModel>> GetMortgageBillStructures(int policyId)
        {
            var response = await _wrap.ExAsync(async () =>
            await _householdApi.GetStructuresWithMortgageeBill(new()
            {
                PolicyId = policyId
            }),
            true,
            false,
            false,
            285);

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<ValueResponse<MortgageBillStructuresModel>>();
            }
           ValueResponse<MortgageBillStructuresModel> valueResponse = new ValueResponse<MortgageBillStructuresModel> { Successful = response.Content.Successful, Messages = response.Content.Messages };

            // PolicyId echoes the argument rather than the reply. If the reply has no structure
            // list, the ?. leaves MortgageBillStructures null instead of an empty list.
            valueResponse.Value = new()
            {
                PolicyId = policyId,
                MortgageBillStructures = response.Content.StructuresWithMortgageeBill?.Select(x => MortgageBillStructureModel.FromBusinessEntity(x)).ToList()
            };

            return valueResponse;
        }

        /// <summary>
        /// Returns the text before the first dash, e.g. "ABC-12" gives "ABC". A string without a
        /// dash is returned unchanged, and one made only of dashes gives null.
        /// </summary>
        private string FormatPolicyNumber(string policyNumber)
        {
            string pnum = policyNumber;
            if (pnum.Contains("-"))
            {
                var s = pnum.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                pnum = s.FirstOrDefault();
            }
            return pnum;
        }    
    }
}
