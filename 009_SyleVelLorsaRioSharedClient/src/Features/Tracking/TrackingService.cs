/*
 * Saves geolocation marketing data for a policy. It builds the request from the model, stamps the
 * policy and endorsement numbers, appends the tracking event, and sends the result through the
 * wrapped policy API.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.SaveMarketingInfoData;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Tracking;

public class TrackingService : BaseService, ITrackingService
{
    protected readonly IPolicyApi _policyApi;
    protected readonly IApiCallWrapper _wrap;

    public TrackingService(IPolicyApi policyApi, IApiCallWrapper wrap)
    {
        _policyApi = policyApi;
        _wrap = wrap;
    }

    public async Task<GenericResponse> SaveGeoLocationAsync(int policyId, int endorsementNumber, GeoLocationModel request, string trackingEvent)
    {
        // create new business entity obj
        var requestData = request.ToBusinessEntity();
        // request must be non-null, and these identifiers are set after conversion because
        // ToBusinessEntity leaves them unset.
        requestData.PolicyId = policyId;
        requestData.EndorsementNumber = endorsementNumber;

        // Add Event at the end.
        requestData.Attributes.Add(new MarketingInfoApiDataPoints()
        {
            Data = "Event", Value = trackingEvent
        });

        // The request sent holds five attributes: the four from the model, then Event.
        var response = await _wrap.ExAsync(async () => await _policyApi.SaveMarketingInfoDataAsync(requestData));

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<GenericResponse>();
        }

        // response.Content is the save result flag itself and is used directly as Successful.
        return new GenericResponse
        {
            Successful = response.Content
        };
    }
}
