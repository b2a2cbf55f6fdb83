/*
 * Reports the outcome of processing an e-signature event: a success flag, messages and the
 * resulting EsignatureInfo, which each constructor creates so it is present on a new response.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class ProcessEventResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private members

        private bool _successful;
        private EsignatureInfo _esignatureInfo;        
        /// <summary>
        /// Starts empty, so messages can be appended at once; assigning a new list goes through
        /// SetDirty.
        /// </summary>
        private List<string> _messages = new List<string>();

        #endregion Private members

        #region Constructor

        public ProcessEventResponse() {                  
            _esignatureInfo = new EsignatureInfo(); 
        }

        public ProcessEventResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged)
        {            
            // Gives the nested info the same tracking flags as this response.
            _esignatureInfo = new EsignatureInfo(trackChanges, isIgnorePropertyChanged);
        }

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

        public EsignatureInfo EsignatureInfo
        {
            get { return _esignatureInfo; }
            set { SetDirty(ref _esignatureInfo, value); }
        }

        #endregion Public properties
    }
}
