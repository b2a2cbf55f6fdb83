/*
 * Describes one signer of a document: name parts, email, role, progress dates, status, a message
 * and a detail id, each assigned through Set. The two-flag constructor forwards its tracking
 * settings to the base.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class Recipient : ChangeTrackingRoot
    {
        #region Private members

        private string _fullName;
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _emailAddress;
        private string _role;        
        private DateTime? _completedDate;
        private DateTime? _initialViewDate;
        private DateTime? _lastActivityDate;
        private string _status;
        private string _message;
        private int _detailID;
        #endregion Private members

        #region Constructor

        public Recipient() { }

        public Recipient(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructor

        #region Public properties        
        /// <summary>
        /// Stored on its own: setting FirstName, MiddleName or LastName does not change FullName,
        /// so the caller has to keep both forms in step.
        /// </summary>
        public string FullName
        {
            get { return _fullName; }
            set { Set(ref _fullName, value); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { Set(ref _firstName, value); }
        }
        public string MiddleName
        {
            get { return _middleName; }
            set { Set(ref _middleName, value); }
        }

        public string LastName
        {
            get { return _lastName; }
            set { Set(ref _lastName, value); }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set { Set(ref _emailAddress, value); }
        }

        public string Role
        {
            get { return _role; }
            set { Set(ref _role, value); }
        }        

        /// <summary>
        /// The three dates are nullable, so null stays distinct from any real date, including
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? CompletedDate
        {
            get { return _completedDate; }
            set { Set(ref _completedDate, value); }
        }
      
        public DateTime? InitialViewDate
        {
            get { return _initialViewDate; }
            set { Set(ref _initialViewDate, value); }
        }
       
        public DateTime? LastActivityDate
        {
            get { return _lastActivityDate; }
            set { Set(ref _lastActivityDate, value); }
        }
       
        /// <summary>
        /// Status and Message are free text, and nothing checks their values.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { Set(ref _status, value); }
        }
       

        public string Message
        {
            get { return _message; }
            set { Set(ref _message, value); }
        }
       
        /// <summary>
        /// An int rather than int?, so an unset recipient reads 0 and cannot be told apart from a
        /// real id of 0.
        /// </summary>
        public int DetailID
        {
            get { return _detailID; }
            set { Set(ref _detailID, value); }
        }
       

        #endregion Public properties
    }
}
