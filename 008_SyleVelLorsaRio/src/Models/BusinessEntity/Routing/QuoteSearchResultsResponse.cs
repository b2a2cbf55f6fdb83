/*
 * Returns quote search results as a list of QuoteSearchResult, with the success flag and messages.
 * Both lists are created at declaration, so under either constructor callers see empty collections
 * rather than null. The two-argument constructor only forwards its tracking flags to the base.
 * Replacing either list goes through SetDirty.
 */
using System.Collections.Generic;
using SyleVel.LorsaRio.Models.BusinessEntity.Routing.Response;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Routing
{
    public class QuoteSearchResultsResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables

        private bool _successful;
        private List<string> _messages = new List<string>();
        private List<QuoteSearchResult> _quoteSearchResults = new List<QuoteSearchResult>();

        #endregion Variables

        #region Constructors

        public QuoteSearchResultsResponse() : base() { }

        public QuoteSearchResultsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructors

        #region Properties

        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        public List<QuoteSearchResult> QuoteSearchResults { get => _quoteSearchResults; set => SetDirty(ref _quoteSearchResults, value); }
		#endregion Properties
	}
}
