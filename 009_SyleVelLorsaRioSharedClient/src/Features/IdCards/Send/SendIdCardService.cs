/*
 * Sends an ID card by email, fax or mail through the ID card API. Each method builds its own print
 * request from the form model, the policy and the employee number, and runs it through the call
 * wrapper. All three map the reply to a GenericResponse the same way. A reply that IsValidResponse
 * rejects becomes a generic failure; otherwise the API's Successful flag and Messages are copied.
 */
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Send
{
    public class SendIdCardService : BaseService, ISendIdCardService
    {
        private readonly IIdCardApi _idCardApi;
        protected readonly IApiCallWrapper _wrap;

        public SendIdCardService
        (
            IIdCardApi idCardApi,
            IApiCallWrapper callWrapper
        )
        {
            _idCardApi = idCardApi;
            _wrap = callWrapper;
        }

        public async Task<GenericResponse> EmailIdCardAsync(SendIdCardRequestModel request, IPolicy policy, int employeeNumber)
        {
            var response = await _wrap.ExAsync(
                apiCall: async () =>
                {
                    // As in the fax and mail requests, IsIVR is false, the unit number comes from
                    // VehicleNumber, and a null endorsement number becomes 0. The address is
                    // AlternativeEmail when UseAlternativeEmail is set, otherwise the policy
                    // contact's email. ToName joins the first and last names with one space.
                    return await _idCardApi.EmailIdCardAsync(new EmailIdCardPrintRequest()
                    {
                        EmployeeNumber = employeeNumber,
                        IsIVR = false,
                        PolicyId = policy.PolicyId,
                        UnitNumber = request.VehicleNumber,
                        EndorsementNumber = policy.EndorsementNumber.GetValueOrDefault(),
                        EmailAddress = request.UseAlternativeEmail ? request.AlternativeEmail : policy.ContactInformation.EmailAddress,
                        ToName = policy.ContactInformation.FirstName + " " + policy.ContactInformation.LastName
                    });
                });

            // Content is read only after this check passes, and the same holds in the fax and mail
            // methods.
            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse()
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        public async Task<GenericResponse> FaxIdCardAsync(SendIdCardRequestModel request, IPolicy policy, int employeeNumber)
        {

            var response = await _wrap.ExAsync(
                apiCall: async () =>
                {
                    // The fax number and recipient name come from the form's FaxNumber and
                    // Attention fields, which the form requires when DeliveryMethod is "Fax". No
                    // contact data from the policy goes into this request.
                    return await _idCardApi.FaxIdCardAsync(new FaxIdCardPrintRequest()
                    {
                        EmployeeNumber = employeeNumber,
                        IsIVR = false,
                        PolicyId = policy.PolicyId,
                        UnitNumber = request.VehicleNumber,
                        EndorsementNumber = policy.EndorsementNumber.GetValueOrDefault(),
                        faxNumber = request.FaxNumber,
                        faxToName = request.Attention
                    });
                });

            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse()
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        public async Task<GenericResponse> MailIdCardAsync(SendIdCardRequestModel request, IPolicy policy, int employeeNumber)
        {
            var response = await _wrap.ExAsync(
                apiCall: async () =>
                {
                    // Mails to the policy contact's home address. Lines one and two are used as
                    // stored, followed by a "City, State ZipCode" line built with a comma and
                    // single spaces. The contact's full name is the recipient. Nothing from the
                    // form except VehicleNumber is used.
                    return await _idCardApi.MailIdCardAsync(new MailIdCardPrintRequest()
                    {
                        EmployeeNumber = employeeNumber,
                        IsIVR = false,
                        PolicyId = policy.PolicyId,
                        UnitNumber = request.VehicleNumber,
                        EndorsementNumber = policy.EndorsementNumber.GetValueOrDefault(),
                        MailAddress1 = policy.ContactInformation.HomeAddress.Address,
                        MailAddress2 = policy.ContactInformation.HomeAddress.SecondaryAddress,
                        MailCityStateZip = policy.ContactInformation.HomeAddress.City + ", " + policy.ContactInformation.HomeAddress.State + " " + policy.ContactInformation.HomeAddress.ZipCode,
                        MailToAddress = policy.ContactInformation.FirstName + " " + policy.ContactInformation.LastName,
                    });
                });

            if (!IsValidResponse(response))
                return GenericFailureResponse<GenericResponse>();

            return new GenericResponse()
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }
    }
}
