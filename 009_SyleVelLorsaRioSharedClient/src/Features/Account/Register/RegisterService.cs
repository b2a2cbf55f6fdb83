/*
 * Sends registration requests to the Account API and reduces each reply to a GenericResponse. Each
 * call converts the form with ToBusinessEntity, runs the API call through the call wrapper, and
 * copies Successful and Messages from a valid response. When IsValidResponse rejects the response,
 * it returns the base class's generic failure instead.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Registration;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Register
{
    public class RegisterService : BaseService, IRegisterService
    {
        protected readonly IAccountApi _accountApi;
        protected readonly IApiCallWrapper _wrap;

        public RegisterService(
            IAccountApi accountApi,
            IApiCallWrapper callWrapper)
            : base()
        {
            _accountApi = accountApi;
            _wrap = callWrapper;
        }

        /// <summary>
        /// Validates the registration info with the Account API
        /// </summary>
        /// <param name="request">Registration request model</param>
        public async Task<GenericResponse> ValidateRegistrationInfoAsync(RegisterRequestModel request)
        {
            // ToBusinessEntity runs inside the wrapped lambda, so an exception it throws for a
            // non-CV form with no complete date happens within the ExAsync call. The second
            // argument differs between the two methods: true here, false in RegisterUserAsync.
            var response = await _wrap.ExAsync(async () => await _accountApi.ValidateRegistrationInfo(request.ToBusinessEntity()), true);

            return IsValidResponse(response)
                ? new GenericResponse() { Successful = response.Content.Successful, Messages = response.Content.Messages }
                : GenericFailureResponse<GenericResponse>();
        }

        public async Task<GenericResponse> RegisterUserAsync(RegisterRequestModel request)
        {
            var response = await _wrap.ExAsync(async () => await _accountApi.RegisterAsync(request.ToBusinessEntity()), false);

            return IsValidResponse(response)
                ? new GenericResponse() { Successful = response.Content.Successful, Messages = response.Content.Messages }
                : GenericFailureResponse<GenericResponse>();
        }
    }
}
