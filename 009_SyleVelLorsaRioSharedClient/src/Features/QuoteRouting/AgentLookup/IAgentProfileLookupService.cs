/*
 * Declares agent lookups: a company name by firm id, basic virtual agent information and all
 * product contracts by agent id, and saving agent widget info. Contracts come back as a list
 * response; the other calls return single-value responses.
 */
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentContracts;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.AgentProfile.Response;

namespace SyleVel.LorsaRio.Shared.Client.Features.QuoteRouting.AgentLookup
{
    public interface IAgentProfileLookupService
    {
        Task<ValueResponse<GetCompanyInfoResponse>> GetCompanyName(int firmID);

        Task<ValueResponse<AgentProfileResponse>> LookUpVirtualAgentBasicInformation(int agentId);

        Task<ValueResponse<SavedAgentWidgetInfoResponse>> SaveAgentWidgetInfo(SaveAgentWidgetInfoRequest request);

        Task<ListResponse<GetAgentContractsResponse>> GetAgentAllProdContractsAsync(int agentId);
    }
}
