/*
 * Declares the asynchronous calls for setting up, removing and creating a welcome letter for
 * automatic payment, each returning a GenericResponse task. Removal has two overloads: one built
 * from the signed-in user and policy, one from a prebuilt RemoveAutoPayRequest.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.AutoPay
{
    public interface IAutoPayService
    {
        Task<GenericResponse> UpdateAutoPayAsync(AutoPayRequestModel request, AuthenticatedUserModel user, IPolicy policy);

        Task<GenericResponse> RemoveAutoPayAsync(AuthenticatedUserModel user, IPolicy policy);

        Task<GenericResponse> RemoveAutoPayAsync(SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request.RemoveAutoPayRequest request);

        Task<GenericResponse> CreateAutoPayWelcomeLetterAsync(SyleVel.LorsaRio.Models.BusinessEntity.Household.Request.WelcomeLetterJobIdRequest request);
    }
}
