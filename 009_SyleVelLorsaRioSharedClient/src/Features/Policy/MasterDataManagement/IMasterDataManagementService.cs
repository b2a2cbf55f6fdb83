/*
 * Declares a single call that sends a PersonKeyRequest and returns the resulting key as a string
 * inside a generic response.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Generic;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.MasterDataManagement;

public interface IMasterDataManagementService
{
    public Task<GenericResponse<string>> GetPersonKeyAsync(PersonKeyRequest request);
}
