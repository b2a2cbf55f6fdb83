/*
 * Declares a single call that submits an EventServiceRequest and reports the outcome as a
 * ValueResponse<bool>.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.API.Rest.Events;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Events
{
    public interface IEventsService
    {
        Task<ValueResponse<bool>> SubmitEventRequestAsync(EventServiceRequest eventServiceRequest);
    }
}
