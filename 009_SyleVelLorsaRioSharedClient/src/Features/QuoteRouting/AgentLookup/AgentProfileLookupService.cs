/*
 * Wraps an agent profile API client in service-level response objects. Each method awaits one API
 * call and checks the raw response with the inherited validity check. If that check fails, it
 * returns the base class's generic failure of the matching response type. Otherwise it builds the
 * response from the content. The three single-value lookups take their success flag and messages
 * from the response body. The contracts lookup takes success from the HTTP status code instead.
 * The injected API client is the only state, so the methods can be called in any order.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContracts;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.QuoteRouting.AgentLookup;

public class AgentProfileLookupService(IAgentProfileApi agentProfileApi) : BaseService, IAgentProfileLookupService
{
    private readonly IAgentProfileApi _agentProfileApi = agentProfileApi;

    public async Task<ValueResponse<GetCompanyInfoResponse>> GetCompanyName(int firmID)
    {
        var companyNameResult = await _agentProfileApi.GetCompanyName(firmID);

        // Content is only read after this check passes, so the failure branch never touches it.
        if (!IsValidResponse(companyNameResult))
        {
            return GenericFailureResponse<ValueResponse<GetCompanyInfoResponse>>();
        }

        // Success and messages come from the body, not the HTTP status, so a valid response whose
        // body reports failure still comes back as unsuccessful with the body's messages.
        return new ValueResponse<GetCompanyInfoResponse>
        {
            Successful = companyNameResult.Content.Successful,
            Messages = companyNameResult.Content.Messages,
            Value = companyNameResult.Content
        };
    }

    public async Task<ValueResponse<AgentProfileResponse>> LookUpVirtualAgentBasicInformation(int agentId)
    {
        var candidateResponse = await _agentProfileApi.LookUpVirtualAgentBasicInformation(agentId);

        if (!IsValidResponse(candidateResponse))
        {
            return GenericFailureResponse<ValueResponse<AgentProfileResponse>>();
        }

        return new ValueResponse<AgentProfileResponse>
        {
            Successful = candidateResponse.Content.Successful,
            Messages = candidateResponse.Content.Messages,
            Value = candidateResponse.Content
        };
    }

    public async Task<ValueResponse<SavedAgentWidgetInfoResponse>> SaveAgentWidgetInfo(SaveAgentWidgetInfoRequest request)
    {
        var saveAgentWidgetInfoResult = await _agentProfileApi.SaveAgentWidgetInfo(request);

        if (!IsValidResponse(saveAgentWidgetInfoResult))
        {
            return GenericFailureResponse<ValueResponse<SavedAgentWidgetInfoResponse>>();
        }

        return new ValueResponse<SavedAgentWidgetInfoResponse>
        {
            Successful = saveAgentWidgetInfoResult.Content.Successful,
            Messages = saveAgentWidgetInfoResult.Content.Messages,
            Value = saveAgentWidgetInfoResult.Content
        };
    }

    public async Task<ListResponse<GetAgentContractsResponse>> GetAgentAllProdContractsAsync(int agentId)
    {
        var results = await _agentProfileApi.GetAgentAllProdContractsAsync(agentId);

        if (!IsValidResponse(results))
        {
            return GenericFailureResponse<ListResponse<GetAgentContractsResponse>>();
        }

        // The contracts payload carries no success flag or messages of its own, so success mirrors
        // the HTTP status and Messages starts as an empty list.
        return new ListResponse<GetAgentContractsResponse>
        {
            Successful = results.IsSuccessStatusCode,
            Messages = new List<string>(),
            Items = results.Content
        };
    }
}
