/*
 * Bundles a quote response's Context and Data into one mutable state object. FromBusinessEntity
 * copies both values across, and a null response throws NullReferenceException.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote;

public class QuoteState : IFromBusinessEntity<QuoteResponse<QuoteOrchestration>, QuoteState>
{
    public QuoteContext Context { get; set; }
    public QuoteOrchestration Data { get; set; }

    public static QuoteState FromBusinessEntity(QuoteResponse<QuoteOrchestration> quoteResponse)
    {
        return new QuoteState
        {
            Context = quoteResponse.Context,
            Data = quoteResponse.Data,
        };
    }
}
