/*
 * Wraps the list of SavedQuoteApiResponse entries saved for additional products.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Quote
{
    public class SaveAdditionalProductApiResponse
    {
        public List<SavedQuoteApiResponse> SavedQuotes { get; set; }
    }
}
