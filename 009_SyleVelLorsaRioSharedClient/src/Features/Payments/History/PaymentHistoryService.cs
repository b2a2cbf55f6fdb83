/*
 * Fetches a policy's payment history through the payment API and maps each returned record to a
 * HistoricPaymentModel. The API call runs inside the injected call wrapper. The mapped records
 * come back in a ListResponse that also carries the server's success flag and messages.
 */
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.History;

public class PaymentHistoryService : BaseService, IPaymentHistoryService
{
    private readonly IPaymentApi _paymentApi;
    protected readonly IApiCallWrapper _wrap;

    public PaymentHistoryService(IPaymentApi paymentApi, IApiCallWrapper callWrapper)
    {
        _paymentApi = paymentApi;
        _wrap = callWrapper;
    }

    public async Task<ListResponse<HistoricPaymentModel>> GetPaymentHistoryAsync(string policyNumber)
    {
        var response = await _wrap.ExAsync(async () => await _paymentApi.GetPaymentHistoryAsync(policyNumber));

        // Content is read only after IsValidResponse accepts the wrapped response; otherwise
        // callers get the shared generic failure response and no records are mapped.
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ListResponse<HistoricPaymentModel>>();
        }

        return new ListResponse<HistoricPaymentModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Items = response.Content.PaymentHistoryInfo
                .Select(p => HistoricPaymentModel.FromBusinessEntity(p)).ToList()
        };
    }

}
