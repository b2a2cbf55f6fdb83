/*
 * Confirms and enrolls paperless delivery through POSTs under /Paperless.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Paperless;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
  public interface IPaperlessApi
  {
    [Post("/Paperless/ConfirmGoPaperless")]
    Task<ApiResponse<ConfirmGoPaperlessResponse>> ConfirmAsync(ConfirmGoPaperlessRequest request);

    [Post("/Paperless/EnrollGoPaperless")]
    Task<ApiResponse<EnrollGoPaperlessResponse>> EnrollAsync(EnrollGoPaperlessRequest request);

    /// <summary>
    /// Takes the same request and response types as EnrollAsync but posts to a separate endpoint.
    /// </summary>
    [Post("/Paperless/EnrollILifeGoPaperless")]
    Task<ApiResponse<EnrollGoPaperlessResponse>> EnrollILifeAsync(EnrollGoPaperlessRequest request);
  }
}
