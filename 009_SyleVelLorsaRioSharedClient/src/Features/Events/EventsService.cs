/*
 * Submits an event request through the events API and turns the raw result into a
 * ValueResponse<bool>. The API call runs inside the injected call wrapper. When the inherited
 * IsValidResponse rejects the wrapped response, the base class's generic failure response is
 * returned instead of reading the content.
 */
using SyleVel.LorsaRio.Models.API.Rest.Events;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Events;

public class EventsService : BaseService, IEventsService
{
    #region Constructor

    private readonly IEventsApi _eventApi;

    protected readonly IApiCallWrapper _wrap;

    public EventsService(IEventsApi eventApi, IApiCallWrapper callWrapper)
    {
        _eventApi = eventApi;
        _wrap = callWrapper;
    }
    #endregion
    #region Methods

    public async Task<ValueResponse<bool>> SubmitEventRequestAsync(EventServiceRequest eventServiceRequest)
    {
        var response = await
            _wrap.ExAsync(async () =>
                await _eventApi.SubmitEventRequestAsync(eventServiceRequest)
            );

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<bool>>();
        }

        // Successful and Messages come from the response body, while Value holds the HTTP success
        // status, so the two can disagree.
        return new ValueResponse<bool>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = response.IsSuccessStatusCode
        };
    }
    #endregion
}
