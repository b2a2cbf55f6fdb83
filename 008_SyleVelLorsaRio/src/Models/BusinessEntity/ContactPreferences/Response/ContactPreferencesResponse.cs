using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.ContactPreferences.Response
{
    /// <summary>
    /// Response carrying only success and messages, with no payload. Its constructors only forward
    /// the tracking flags to the base.
    /// </summary>
    public class ContactPreferencesResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private Members

        private bool _successful;
        /// <summary>
        /// Starts as an empty list, so Messages is non-null unless it is reassigned.
        /// </summary>
        private List<string> _messages = new List<string>();

        #endregion Private Members

        #region Constructors

        public ContactPreferencesResponse()
        {
        }

        public ContactPreferencesResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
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

        #endregion Properties
    }
}
