/*
 * Declares three delivery channels for ID cards, email, fax and mail. Each takes the same request
 * model, policy and employee number and returns a GenericResponse.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.IdCards.Download;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.IdCards.Send
{
    public interface ISendIdCardService
    {
        Task<GenericResponse> EmailIdCardAsync(SendIdCardRequestModel request, IPolicy policy, int employeeNumber);
        Task<GenericResponse> FaxIdCardAsync(SendIdCardRequestModel request, IPolicy policy, int employeeNumber);
        Task<GenericResponse> MailIdCardAsync(SendIdCardRequestModel request, IPolicy policy, int employeeNumber);
    }
}
