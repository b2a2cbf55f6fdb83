/*
 * Fetches a policy's payment schedule from the payment API and turns it into a list of client
 * installment models. The request is built from the policy plus the caller's options and sent
 * through the wrapper's ExAsync. The response is checked with the base class's IsValidResponse,
 * and only then is it mapped row by row through ScheduledInstallmentModel.FromBusinessEntity.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule
{
    public class PaymentScheduleService : BaseService, IPaymentScheduleService
    {
        protected readonly IPaymentApi _paymentApi;

        protected readonly IApiCallWrapper _wrap;

        public PaymentScheduleService(IApiCallWrapper wrap, IPaymentApi paymentApi)
        {
            _wrap = wrap;
            _paymentApi = paymentApi;
        }

        public async Task<ListResponse<ScheduledInstallmentModel>> GetPaymentScheduleAsync(IPolicy policy, string userName, string desiredPaymentMethod = "", int desiredDraftDay = 0, bool includeBilled = false, bool unbundle = false)
        {
            // The API call runs inside the wrapper's ExAsync; the lambda only builds the request
            // and hands back Refit's response unchanged.
            Refit.ApiResponse<AutoPayScheduledInfoResponse> apiResponse = await _wrap.ExAsync(async delegate
            {
                // A draft day of 0 means no choice was made, so the policy's own DesiredDraftDay
                // is sent instead: passing 0 with a policy day of 15 sends 15, while passing 5
                // sends 5.
                Refit.ApiResponse<AutoPayScheduledInfoResponse> result = await _paymentApi.GetPaymentScheduleAsync(new AutoPayScheduledInfoRequest
                {
                    AccountHolderID = policy.AccountHolderId,
                    PolicyID = policy.PolicyId,
                    IsBilled = includeBilled,
                    Unbundled = unbundle,
                    UserName = userName,
                    DesiredPaymentMethod = desiredPaymentMethod,
                    DesiredDraftDay = ((desiredDraftDay == 0) ? policy.DesiredDraftDay : desiredDraftDay)
                });

                return result;
            });
            if (!IsValidResponse(apiResponse))
            {
                return GenericFailureResponse<ListResponse<ScheduledInstallmentModel>>();
            }
            // Successful and Messages are copied from the content as is, so a valid response whose
            // content reports failure still maps its ScheduledInfo rows.
            return new ListResponse<ScheduledInstallmentModel>
            {
                Successful = apiResponse.Content.Successful,
                Messages = apiResponse.Content.Messages,
                Items = (from i in apiResponse.Content.ScheduledInfo
                         select ScheduledInstallmentModel.FromBusinessEntity(i)).ToList()
            };
        }
    }
}
