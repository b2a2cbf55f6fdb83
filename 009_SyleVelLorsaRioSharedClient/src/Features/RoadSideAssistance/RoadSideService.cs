/*
 * Forwards each roadside assistance call to the roadside API through the call wrapper and maps the
 * results into client models. Every method runs in the same order. It runs the API call inside
 * _wrap.ExAsync and tests the raw response with IsValidResponse. It then either returns a
 * GenericFailureResponse of the expected envelope type, or copies Successful and Messages from the
 * content and maps the payload with the matching FromBusinessEntity. The service keeps no state
 * beyond its two injected dependencies, so calls need no particular order.
 */
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Request;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Models;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;

public class RoadSideService : BaseService, IRoadSideService
{
    private readonly IRoadSideApi _roadSideApi;
    /// <summary>
    /// Every API call is passed to this wrapper as a delegate rather than awaited directly.
    /// </summary>
    protected readonly IApiCallWrapper _wrap;

    public RoadSideService(IRoadSideApi roadSideApi, IApiCallWrapper callWrapper)
    {
        _roadSideApi = roadSideApi;
        _wrap = callWrapper;
    }

    public async Task<ListResponse<RoadSideServiceTypeModel>> GetServiceTypes()
    {
        var response = await _wrap.ExAsync(async () => await _roadSideApi.GetServiceTypes());

        // On an invalid response the content is never read, so the mapping below runs only once
        // IsValidResponse accepts it.
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ListResponse<RoadSideServiceTypeModel>>();
        }

        // Items maps each service type in API order, so TypeOfServices must be non-null on a valid
        // response or Select throws.
        return new ListResponse<RoadSideServiceTypeModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Items = response.Content.TypeOfServices
                .Select(s => RoadSideServiceTypeModel.FromBusinessEntity(s)).ToList()
        };
    }

    public async Task<ValueResponse<RoadSideCustomerResponseModel>> SubmitCustomerRequest(NsdCustomerServiceRequest customerServiceRequest)
    {
        var response = await _wrap.ExAsync(async () => await _roadSideApi.SubmitCustomerRequest(customerServiceRequest));
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<RoadSideCustomerResponseModel>>();
        }

        return new ValueResponse<RoadSideCustomerResponseModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = RoadSideCustomerResponseModel.FromBusinessEntity(response.Content)
        };
    }

    public async Task<ValueResponse<ServiceStatusResponseModel>> GetServiceStatus(StatusRequest statusRequest)
    {
        // Only CallIDX from statusRequest is sent to the API; the rest of the request object is
        // not used.
        var response = await _wrap.ExAsync(async () => await _roadSideApi.GetServiceStatus(statusRequest.CallIDX));
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<ServiceStatusResponseModel>>();
        }

        return new ValueResponse<ServiceStatusResponseModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = ServiceStatusResponseModel.FromBusinessEntity(response.Content)
        };
    }

    /// <summary>
    /// Takes no input and maps the result into the same ServiceStatusResponseModel as
    /// GetServiceStatus, so the caller reads CallIDX and the status fields from Value.
    /// </summary>
    public async Task<ValueResponse<ServiceStatusResponseModel>> GetCallIDX()
    {
        var response = await _wrap.ExAsync(async () => await _roadSideApi.GetCallIDX());

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<ServiceStatusResponseModel>>();
        }

        return new ValueResponse<ServiceStatusResponseModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = ServiceStatusResponseModel.FromBusinessEntity(response.Content)
        };
    }

    /// <summary>
    /// Value repeats the content's Successful and Messages, so the outer envelope and Value carry
    /// the same flag and messages.
    /// </summary>
    public async Task<ValueResponse<CancelServiceResponseModel>> CancelCustomerRequest(NsdCancelServiceRequest cancelServiceRequest)
    {
        var response = await _wrap.ExAsync(async () => await _roadSideApi.CancelCustomerRequest(cancelServiceRequest));

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<CancelServiceResponseModel>>();
        }

        return new ValueResponse<CancelServiceResponseModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value = CancelServiceResponseModel.FromBusinessEntity(response.Content)
        };
    }

    /// <summary>
    /// Questions are mapped one by one in API order, with no sorting or filtering here, so
    /// SortOrder is left for callers to apply.
    /// </summary>
    public async Task<ListResponse<RoadsideQuestionModel>> GetRoadsideQuestions()
    {
        var response = await _wrap.ExAsync(async () => await _roadSideApi.GetRoadsideQuestions());

        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ListResponse<RoadsideQuestionModel>>();
        }

        return new ListResponse<RoadsideQuestionModel>
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Items = response.Content.RoadsideQuestions
                .Select(s => RoadsideQuestionModel.FromBusinessEntity(s)).ToList()
        };
    }

    public async Task<ValueResponse<RoadsideResponse>> GetEncompassRoadsideUrl(string policyNumber)
    {
        var response = await _wrap.ExAsync(async () => await _roadSideApi.GetEncompassRoadsideUrl(policyNumber));
        if (!IsValidResponse(response))
        {
            return GenericFailureResponse<ValueResponse<RoadsideResponse>>();
        }

        // Value.Successful is set apart from the outer Successful and is true only when the URL is
        // non-empty. A successful call with a blank URL therefore yields Value.Successful false.
        return new ValueResponse<RoadsideResponse>()
        {
            Successful = response.Content.Successful,
            Messages = response.Content.Messages,
            Value =  RoadsideResponse.FromBusinessEntity(response.Content?.EmcompassRoadsideUrl)
        };
    }
}
