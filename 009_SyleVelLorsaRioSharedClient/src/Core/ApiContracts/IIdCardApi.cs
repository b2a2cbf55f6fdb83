/*
 * ID cards are sent by fax, email or mail, or generated, each through a POST that returns
 * ProcessIDCardResponse; a separate GET downloads generated cards by job id.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.IDCards;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
  public interface IIdCardApi
  {
    [Post("/IDCard/FaxIdCards")]
    Task<ApiResponse<ProcessIDCardResponse>> FaxIdCardAsync(FaxIdCardPrintRequest request);

    [Post("/IDCard/EmailIdCards")]
    Task<ApiResponse<ProcessIDCardResponse>> EmailIdCardAsync(EmailIdCardPrintRequest request);

    [Post("/IDCard/MailIdCards")]
    Task<ApiResponse<ProcessIDCardResponse>> MailIdCardAsync(MailIdCardPrintRequest request);

    [Post("/IDCard/GenerateIdCards")]
    Task<ApiResponse<ProcessIDCardResponse>> GenerateIdCardAsync(IDCardRequest request);

    /// <summary>
    /// jobId is a simple parameter that is not named in the route, so Refit sends it as a query
    /// value.
    /// </summary>
    [Get("/IDCard/DownloadIDcards")]
    Task<ApiResponse<DownloadIDCardResponse>> DownloadGeneratedIdCardAsync(string jobId);
  }
}
