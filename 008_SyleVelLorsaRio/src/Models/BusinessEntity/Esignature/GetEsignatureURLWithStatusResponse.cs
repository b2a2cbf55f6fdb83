/*
 * Returns an e-signature URL together with its status: a success flag, messages, the notification
 * flow being checked, and a nested EsignatureUrlInfo that each constructor creates up front.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class GetEsignatureURLWithStatusResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Private members

        private bool _successful;
        /// <summary>
        /// Holds the default value of its type until the setter is called.
        /// </summary>
        private EsigNotification esigNotification;    
        private EsignatureUrlInfo _esignatureUrlInfo;
        private List<string> _messages = new List<string>();

        #endregion Private members

        #region Constructor

        public GetEsignatureURLWithStatusResponse() {                  
            _esignatureUrlInfo = new EsignatureUrlInfo(); 
        }

        public GetEsignatureURLWithStatusResponse(bool trackChanges, bool isIgnorePropertyChanged)
               : base(trackChanges, isIgnorePropertyChanged)
        {            
            // Hands the tracking flags to the nested URL info, so both objects share the same
            // settings.
            _esignatureUrlInfo = new EsignatureUrlInfo(trackChanges, isIgnorePropertyChanged);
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

        //Denotes the flow for which status is being checked
        public EsigNotification EsigNotification
        {
            get { return esigNotification; }
            set { SetDirty(ref esigNotification, value); }
        }

        /// <summary>
        /// Named EsignatureInfo but typed EsignatureUrlInfo, matching the same-named property of
        /// ProduceEsignatureUrlResponse.
        /// </summary>
        public EsignatureUrlInfo EsignatureInfo
        {
            get { return _esignatureUrlInfo; }
            set { SetDirty(ref _esignatureUrlInfo, value); }
        }

        #endregion Public properties
    }
}
