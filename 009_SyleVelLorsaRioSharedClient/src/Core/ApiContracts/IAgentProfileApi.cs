/*
 * Declares Refit calls for agent and company data. The GETs send their integer argument in the
 * query string under its parameter name (rateManual, firmID, agentId), and the one POST sends
 * SaveAgentWidgetInfoRequest as the body. Each reply comes in an ApiResponse, so a failing status
 * is read from the wrapper rather than thrown.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContracts;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Agent and company lookups.
/// </summary>
public interface IAgentProfileApi
{
    [Get("/AgentProfile/GetCompanyContactInfo")]
    Task<ApiResponse<GetCompanyContactInfoResponse>> GetCompanyContactInfoAsync(int rateManual);

    [Get("/AgentProfile/GetCompanyName")]
    Task<ApiResponse<GetCompanyInfoResponse>> GetCompanyName(int firmID);

    [Get("/AgentProfile/LookUpVirtualAgentBasicInformation")]
    Task<ApiResponse<AgentProfileResponse>> LookUpVirtualAgentBasicInformation(int agentId);

    [Post("/AgentProfile/SaveAgentWidgetInfo")]
    Task<ApiResponse<SavedAgentWidgetInfoResponse>> SaveAgentWidgetInfo(SaveAgentWidgetInfoRequest request);

    [Get("/AgentProfile/GetAgentAllProdContracts")]
    Task<ApiResponse<List<GetAgentContractsResponse>>> GetAgentAllProdContractsAsync(int agentId);
}
