/*
 * Declares a Refit client for the routing endpoints. Quote searches by customer or by quote number
 * send their request objects as POST bodies. The id conversion calls use GET, and their arguments
 * become query parameters. Each call returns an ApiResponse wrapper that carries the HTTP status
 * alongside the content.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Routing;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

public interface IQuoteRoutingApi
{
    [Post("/Routing/SearchByCustomer")]
    Task<ApiResponse<QuoteSearchResultsResponse>> SearchByCustomer (SearchQuoteByName request);

    [Post("/Routing/SearchQuoteByNumber")]
    Task<ApiResponse<QuoteSearchResultsResponse>> SearchQuoteByNumber (SearchQuoteByNumber request);

    /// <summary>
    /// Refit names each GET query parameter after the C# parameter, as hashcode, hasId or Id here,
    /// so renaming one changes the query key the server receives.
    /// </summary>
    [Get("/Routing/DecodeId")]
    Task<ApiResponse<int>> DecodeId (string hashcode);

    [Get("/Routing/EncodeId")]
    Task<ApiResponse<string>> EncodeId (int hasId);

    [Get("/Routing/EncryptAsString")]
    Task<ApiResponse<string>> EncryptAsString (int Id);
}
