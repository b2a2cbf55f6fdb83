/*
 * Returns the e-signature status of a policy: a success flag, a message list and a nested
 * EsignatureInfo, each written through Set or SetDirty. Each constructor creates the child object,
 * so it is not null on a new response.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class GetEsignatureStatusResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private members

        private bool _successful;
        private EsignatureInfo _esignatureInfo;        
        private List<string> _messages = new List<string>();

        #endregion Private members

        #region Constructor

        public GetEsignatureStatusResponse() {                  
            _esignatureInfo = new EsignatureInfo(); 
        }

        public GetEsignatureStatusResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged)
        {            
            // Passes the same tracking flags down, so the nested info follows the same tracking
            // settings as this response; the parameterless constructor builds it with defaults
            // instead.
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
