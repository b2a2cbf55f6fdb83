/*
 * Result of a contact-information update: a success flag and a message list, set through Set and
 * SetDirty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Household.UpdateContactInfo
{
    public class UpdateContactInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private members

        private bool _successful;        
        private bool _isSuccessful;        
        /// <summary>
        /// Starts empty, so callers can add messages without a null check; replacing the list goes
        /// through SetDirty.
        /// </summary>
        private List<string> _messages = new List<string>();

        #endregion Private members

        #region Constructor

        public UpdateContactInfoResponse() { }

        /// <summary>
        /// Forwards both tracking flags to the base; the parameterless constructor uses the base
        /// defaults.
        /// </summary>
        public UpdateContactInfoResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructor

        #region Public properties

        public bool Successful
        {
            get { return _successful; }
            set { Set(ref _successful, value); }
        }

        public List<string> Messages
        {
            get { return _messages; }
            set { SetDirty(ref _messages, value); }
        }

        #endregion Public properties
    }
}
