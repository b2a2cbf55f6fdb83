using System.Collections.Generic;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response
{
    /// <summary>
    /// Tracked lienholder search response whose Content is a NameAddressCollection. Content is null
    /// until set.
    /// </summary>
    public class LienholderLookupResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private Members
        private bool _successful;
        private List<string> _messages = new List<string>();
        private NameAddressCollection _Content;

        #endregion Private Members

        #region Constructors
        public LienholderLookupResponse()
        {
        }

        public LienholderLookupResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        #endregion Constructors

        #region Properties
        /// <summary>
        /// Represents whether or not the API call returned without error (whether it returned with payload or not)
        /// </summary>
        public bool Successful { get { return _successful; } set { Set(ref _successful, value, setAsDirty: true); } }
        /// <summary>
        /// Contains information about the response content
        /// </summary>
        public List<string> Messages { get { return _messages; } set { SetDirty(ref _messages, value); } }
        /// <summary>
        /// Assigning a new collection is tracked. Adding addresses to the existing one is not.
        /// </summary>
        public NameAddressCollection Content { get { return _Content; } set { Set(ref _Content, value, setAsDirty: true); } }
        #endregion Properties
    }
}
