/*
 * Declares asynchronous quote searches by customer name or quote number, plus conversions between
 * integer IDs and strings, each result wrapped in a ValueResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.BusinessEntity.Routing;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Features.QuoteRouting.Routing;

public interface IQuoteRoutingService
{
    Task<ValueResponse<QuoteSearchResultsResponse?>> SearchByCustomer(SearchQuoteByName request);
    Task<ValueResponse<QuoteSearchResultsResponse?>> SearchQuoteByNumber(SearchQuoteByNumber request);

    /// <summary>
    /// Takes a string and gives back an int, while EncodeId and EncryptAsString go from int to
    /// string.
    /// </summary>
    Task<ValueResponse<int>> DecodeId(string hashcode);
    Task<ValueResponse<string>> EncodeId(int hasId);
    Task<ValueResponse<string>> EncryptAsString(int Id);
}
