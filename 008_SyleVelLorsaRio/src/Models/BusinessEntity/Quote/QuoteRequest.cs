using Microsoft.Extensions.Options;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// Represents a quote requet.
    /// </summary>
    [Serializable]
    public class QuoteRequest<T>
    {
        /// <summary>
        /// Context of the current Quote.
        /// </summary>
        [ValidateObjectMembers]
        public QuoteContext Context { get; set; }
        /// <summary>
        /// Contains data associated with the quote.
        /// </summary>
        [ValidateObjectMembers]
        public T Data { get; set; }
        
        /// <summary>
        /// The Context reference is shared, not copied. Changes to Context through either request
        /// show in both.
        /// </summary>
        public QuoteRequest<TNew> CloneWith<TNew>(TNew data ) 
        {
            // Only Data changes type; the same context keeps travelling with the new payload.
            return new QuoteRequest<TNew>
            {
                Context = this.Context,
                Data = data
            };
        }
    }

    
}
