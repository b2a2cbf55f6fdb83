/*
 * Reads lookup lists: common options for a request, and lienholder matches for a search string.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
  /// <summary>
  /// Applies the JSON content type to every method here, including the GET calls that carry a
  /// [Body].
  /// </summary>
  [Headers("Content-Type: application/json;")]
  public interface ILookupApi
  {
    [Get("/Lookup/GetCommonOptions")]
    Task<ApiResponse<CommonLookupResponse>> GetCommonOptionsAsync([Body] CommonLookupInfoRequest request);

    [Get("/Lookup/GetCommonOptions")]
    Task<ApiResponse<CommonLookupResponse>> GetCommonOptionsAsyncTest([Body] CommonLookupInfoRequest request);

    [Get("/Lookup/LienholderLookup")]
    Task<ApiResponse<LienholderLookupResponse>> LienholderLookup(string search);
  }
}
