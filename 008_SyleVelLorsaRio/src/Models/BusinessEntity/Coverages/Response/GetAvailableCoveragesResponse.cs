using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Coverages.Response
{
    /// <summary>
    /// Response holding one flat list of available coverages, with the same success and message
    /// fields as the other responses.
    /// </summary>
    public class GetAvailableCoveragesResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private Members
        private bool _successful;
        private List<string> _messages = new List<string>();
        private List<Coverage> _coverages;
        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Every constructor initialises _coverages to an empty list. Coverages is null only if a
        /// caller assigns null.
        /// </summary>
        public GetAvailableCoveragesResponse()
        {
            _coverages = new List<Coverage>();
        }

        public GetAvailableCoveragesResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
            _coverages = new List<Coverage>();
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
        /// Replacing the list goes through SetDirty. Changes made inside the existing list do not.
        /// </summary>
        public List<Coverage> Coverages { get { return _coverages; } set { SetDirty(ref _coverages, value); } }

        #endregion Properties
    }
}
