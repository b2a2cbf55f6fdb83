/*
 * Pairs an optional policy id with a signing URL; both go through Set, and the two-flag
 * constructor only forwards its tracking flags.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class EsignatureUrlInfo : ChangeTrackingRoot
    {
        #region Private members       

        private int? _policyId;
        /// <summary>
        /// Null until assigned; nothing here checks its format.
        /// </summary>
        private string _url;
        #endregion Private members

        #region Constructor

        public EsignatureUrlInfo() { }

        public EsignatureUrlInfo(bool trackChanges, bool isIgnorePropertyChanged) :
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructor

        #region Public properties        
        public int? PolicyId
        {
            get { return _policyId; }
            set { Set(ref _policyId, value); }
        }

        public string Url
        {
            get { return _url; }
            set { Set(ref _url, value); }
        }       

        #endregion Public properties
    }
}
