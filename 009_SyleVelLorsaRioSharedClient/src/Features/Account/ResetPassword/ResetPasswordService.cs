/*
 * Serves the password-reset flow by calling the Account API for the reset itself, the
 * multiple-account check and identity validation. Every method wraps its call in ExAsync and
 * converts the result to a response object, falling back to the base class's generic failure when
 * IsValidResponse rejects it. Identity validation reuses the registration endpoint by copying the
 * reset form into a RegisterRequestModel.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword
{
    public class ResetPasswordService : BaseService, IResetPasswordService
    {
        protected readonly IAccountApi _accountApi;
        protected readonly IApiCallWrapper _wrap;

        public ResetPasswordService(
            IAccountApi accountApi,
            IApiCallWrapper callWrapper)
            : base()
        {
            _accountApi = accountApi;
            _wrap = callWrapper;
        }

        public async Task<GenericResponse> ResetPasswordAsync(ResetPasswordRequestModel request)
        {
            var response = await _wrap.ExAsync(async () => await _accountApi.ResetPasswordAsync(request.ToBusinessEntity()), false);

            return IsValidResponse(response)
                ? new GenericResponse() { Successful = response.Content.Successful, Messages = response.Content.Messages }
                : GenericFailureResponse<GenericResponse>();
        }

        public async Task<ValueResponse<bool>> CheckForMultipleAccounts(string PolicyNumber)
        {
            // The API's content is used directly as the boolean value. Successful is set to true
            // here rather than read from the content.
            var response = await _wrap.ExAsync(async () => await _accountApi.HasMultipleAccounts(PolicyNumber), true);

            return IsValidResponse(response)
                ? new ValueResponse<bool>() { Successful = true, Value = response.Content }
                : GenericFailureResponse<ValueResponse<bool>>();
        }

        public async Task<GenericResponse> ValidateRegistrationInfoAsync(ResetPasswordRequestModel request)
        {
            // Copies only the policy and identity fields, so UserName and Password stay null and
            // are sent as null. A null DateOfBirth is ignored by that setter, and for a non-CV
            // type ToBusinessEntity then throws inside the wrapped call.
            var _request = new Features.Account.Register.RegisterRequestModel()
            {
                PolicyNumber = request.PolicyNumber,
                PolicyType = request.PolicyType,
                LastName = request.LastName,
                DateOfBirth = request.DateOfBirth,
                BusinessName = request.BusinessName,
                ZipCode = request.ZipCode
            };
            var response = await _wrap.ExAsync(async () => await _accountApi.ValidateRegistrationInfo(_request.ToBusinessEntity()), true);

            return IsValidResponse(response)
                ? new GenericResponse() { Successful = response.Content.Successful, Messages = response.Content.Messages }
                : GenericFailureResponse<GenericResponse>();
        }
    }
}
