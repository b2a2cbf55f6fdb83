/*
 * Loads and deletes a policy's saved payment methods through the payment API, running each call
 * inside the injected call wrapper. Loading maps saved cards and saved eChecks into
 * PaymentMethodModel instances and returns them in one list, cards first. Deleting picks the card
 * or eCheck endpoint from the model's Type and builds the request from the policy and the
 * configured source system.
 */
using System.Linq;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;

public class PaymentMethodsService : BaseService, IPaymentMethodsService
{
    private readonly IPaymentApi _paymentApi;
    private readonly IApiCallWrapper _wrap;
    /// <summary>
    /// Supplies the SourceSystem value placed in every delete request.
    /// </summary>
    protected readonly SharedSettings _settings;

    public PaymentMethodsService(IPaymentApi paymentApi, IApiCallWrapper callWrapper, SharedSettings settings)
    {
        _paymentApi = paymentApi;
        _wrap = callWrapper;
        _settings = settings;
    }

    public async Task<ListResponse<PaymentMethodModel>> GetSavedPaymentMethodsAsync(string policyNumber)
    {
        var response = await _wrap.ExAsync(async () => await _paymentApi.GetSavedPaymentMethodsAsync(policyNumber));

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ListResponse<PaymentMethodModel>>();
        }

        // These Select queries are deferred, so the mapping, including any Enum.Parse failure on
        // an unknown card type, happens at the ToList call below.
        var creditCards = response.Content.SavedCreditCards
            .Select(c => PaymentMethodModel.FromBusinessEntity(c));

        var checks = response.Content.SavedEChecks
            .Select(c => PaymentMethodModel.FromBusinessEntity(c));

        return new ListResponse<PaymentMethodModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Items = creditCards.Concat(checks).ToList()
        };
    }

    public async Task<GenericResponse> DeleteSavedPaymentMethodAsync(IPolicy policy, PaymentMethodModel paymentMethod)
    {
        // Only Type "card" goes to the credit-card delete; any other value, including "check",
        // goes to the eCheck delete. CustomerPayID carries the Id that FromBusinessEntity copied
        // from CustomerCCID or CustomerACHID.
        var response = await _wrap.ExAsync(async () =>
        {
            return paymentMethod.Type == "card" ?
                await _paymentApi.DeleteSavedCreditCardAsync(new CanelCreditCardPaymentInfoRequest
                {
                    AgentId = policy.AgentDetails.Id,
                    CustomerPayID = paymentMethod.Id,
                    PolicyNumber = policy.PolicyNumber,
                    PolicySuffix = policy.Suffix,
                    SourceSystem = _settings.SourceSystem
                }) :
                await _paymentApi.DeleteSavedECheckAsync(new CancelECheckPaymentInfoRequest
                {
                    AgentId = policy.AgentDetails.Id,
                    CustomerPayID = paymentMethod.Id,
                    PolicyNumber = policy.PolicyNumber,
                    PolicySuffix = policy.Suffix,
                    SourceSystem = _settings.SourceSystem
                });
        }, false);


        // Content is read only after IsValidResponse accepts the wrapped response; otherwise the
        // shared generic failure response is returned.
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<GenericResponse>();
        }

        return new GenericResponse
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
        };
    }
}
