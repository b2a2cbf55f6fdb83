/*
 * Sends paperless enrollment and confirmation requests for a policy to the paperless API, each
 * through the shared call wrapper. All three methods share one shape. Each builds a request from
 * the policy id, agent id, employee number and user name, then runs it. Each returns a generic
 * failure when the response fails IsValidResponse, and otherwise passes back the server's success
 * flag and messages.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Paperless;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Paperless.Enroll
{
    public class PaperlessEnrollmentService : BaseService, IPaperlessEnrollmentService
    {
        protected readonly IPaperlessApi _paperlessApi;
        protected readonly IApiCallWrapper _wrap;

        public PaperlessEnrollmentService(IPaperlessApi paperlessApi, IApiCallWrapper callWrapper)
        {
            _paperlessApi = paperlessApi;
            _wrap = callWrapper;
        }

        /// <summary>
        /// Uses the ConfirmGoPaperlessRequest type, unlike the two enroll methods. Callers get only
        /// the success flag and messages, with no other data from the reply.
        /// </summary>
        public async Task<GenericResponse> ConfirmAsync(int policyId, int agentId, int employeeNumber, string userName)
        {
            var response = await _wrap.ExAsync(async () => await _paperlessApi.ConfirmAsync(new ConfirmGoPaperlessRequest
            {
                AgentId = agentId,
                EmployeeNumber = employeeNumber,
                PolicyId = policyId,
                UserName = userName
            }));

            if (!IsValidResponse(response))
            {
                return GenericFailureResponse<GenericResponse>();
            }

            // Success here is the server's own Successful flag, so a response that passes
            // IsValidResponse can still come back unsuccessful with its messages.
            return new GenericResponse
            {
                Successful = response.Content.Successful,
                Messages = response.Content.Messages
            };
        }

        /// <summary>
        /// Uses the same request type and fields as EnrollILifeAsync. The two differ only in which
        /// paperless API method receives the request.
        /// </summary>
        public async Task<GenericResponse> EnrollAsync(int policyId, int agentId, int employeeNumber, string userName)
        {
            var response = await _wrap.ExAsync(async () => await _paperlessApi.EnrollAsync(new EnrollGoPaperlessRequest
            {
                AgentId = agentId,
                EmployeeNumber = employeeNumber,
                PolicyId = policyId,
                UserName = userName
            }));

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
        /// Reuses EnrollGoPaperlessRequest with the same field mapping but calls the separate
        /// EnrollILifeAsync endpoint, so a change to the enroll payload belongs in both methods.
        /// </summary>
        public async Task<GenericResponse> EnrollILifeAsync(int policyId, int agentId, int employeeNumber, string userName)
        {
            var response = await _wrap.ExAsync(async () => await _paperlessApi.EnrollILifeAsync(new EnrollGoPaperlessRequest
            {
                AgentId = agentId,
                EmployeeNumber = employeeNumber,
                PolicyId = policyId,
                UserName = userName
            }));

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
    }
}
