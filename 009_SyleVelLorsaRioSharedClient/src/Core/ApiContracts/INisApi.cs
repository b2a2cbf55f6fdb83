/*
 * Lists, links and unlinks a user's policies: linking and unlinking both post a NisPolicy body,
 * while listing passes userId as a query value.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.BusinessEntity;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

public interface INisApi
{
  [Get("/Nis/GetUserPolicies")]
  Task<ApiResponse<ListResponse<string>>> GetUserPoliciesAsync(string userId);

  [Post("/Nis/AssociateUserPolicy")]
  Task<ApiResponse<GenericResponse>> AssociateUserPolicyAsync(NisPolicy request);

  [Post("/Nis/RemoveUserPolicy")]
  Task<ApiResponse<GenericResponse>> RemoveUserPolicyAsync(NisPolicy request);
}
