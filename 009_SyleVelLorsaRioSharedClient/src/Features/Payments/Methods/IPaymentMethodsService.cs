/*
 * Declares listing the saved payment methods for a policy number and deleting one of them. The
 * list is keyed by number, while deletion takes the whole policy object and the chosen method.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods
{
    public interface IPaymentMethodsService
    {
        Task<ListResponse<PaymentMethodModel>> GetSavedPaymentMethodsAsync(string policyNumber);

        Task<GenericResponse> DeleteSavedPaymentMethodAsync(IPolicy policy, PaymentMethodModel paymentMethod);
    }
}
