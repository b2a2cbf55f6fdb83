using System.Collections.Generic;
using System.Threading.Tasks;
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Generic;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.MasterDataManagement;

/// <summary>
/// Looks up a person key through the master data management API; a failed or empty reply carries
/// the generic error message instead of a key.
/// </summary>
public class MasterDataManagementService : BaseService, IMasterDataManagementService
{
    private readonly IMasterDataManagementAPI _masterDataManagementApi;
    protected readonly IApiCallWrapper _wrap;

    public MasterDataManagementService(IMasterDataManagementAPI masterDataManagementApi, IApiCallWrapper callWrapper)
    {
        _masterDataManagementApi = masterDataManagementApi;
        _wrap = callWrapper;
    }

    public async Task<GenericResponse<string>> GetPersonKeyAsync(PersonKeyRequest request)
    {
        var response = await _wrap.ExAsync(() => _masterDataManagementApi.GetPersonKeyAsync(request));

        if (!IsValidResponse(response))
            return new GenericResponse<string> { Messages = new List<string> { SharedStrings.Get("Error:Generic") } };

        return new GenericResponse<string> { IsSuccessful = true, Value = response.Content.PersonKey.ToString(), Messages = new List<string>() };
    }
}
