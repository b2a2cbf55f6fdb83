/*
 * Posts an EventServiceRequest as the body and reads the outcome as a GenericResponse wrapped in
 * ApiResponse.
 */
using SyleVel.LorsaRio.Models.API.Rest.Events;
using SyleVel.LorsaRio.Models.BusinessEntity;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

public interface IEventsApi
{
    [Post("/Events/SubmitEventRequest")]
    Task<ApiResponse<GenericResponse>> SubmitEventRequestAsync(EventServiceRequest request);
}
