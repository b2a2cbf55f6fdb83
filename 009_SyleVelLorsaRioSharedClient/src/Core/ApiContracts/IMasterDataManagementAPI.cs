/*
 * Looks up a person key by posting a PersonKeyRequest as JSON to the master data endpoint.
 */
using SyleVel.LorsaRio.ExternalServices.MasterDataManagement;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

[Headers("Content-Type: application/json;")]
public interface IMasterDataManagementAPI
{
  [Post("/MasterDataManagement/SearchPersonKey")]
  Task<ApiResponse<PersonKeyResponse>> GetPersonKeyAsync(PersonKeyRequest request);
}
