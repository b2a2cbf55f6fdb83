/*
 * Returns a produced signing URL: a success flag, messages and a nested EsignatureUrlInfo, with
 * scalar values set through Set and the list and child object through SetDirty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class ProduceEsignatureUrlResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private members

        private bool _successful;
        private EsignatureUrlInfo _produceEsignatureUrlInfo;        
        private List<string> _messages = new List<string>();

        #endregion Private members

        #region Constructor

        public ProduceEsignatureUrlResponse() {                  
            // Created here, so callers can fill EsignatureInfo without a null check.
            _produceEsignatureUrlInfo = new EsignatureUrlInfo();
        }

        public ProduceEsignatureUrlResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged)
        {            
            // The child gets the same two tracking flags this response was built with; a child
            // assigned later through the setter keeps whatever settings it already had.
            _produceEsignatureUrlInfo = new EsignatureUrlInfo(trackChanges, isIgnorePropertyChanged);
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
        public EsignatureUrlInfo EsignatureInfo
        {
            get { return _produceEsignatureUrlInfo; }
            set { SetDirty(ref _produceEsignatureUrlInfo, value); }
        }

        #endregion Public properties
    }
}
