/*
 * Holds the e-signature state of a policy: an optional policy id and the list of signing
 * recipients, both written through Set or SetDirty.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Esignature
{
    public class EsignatureInfo : ChangeTrackingRoot
    {
        #region Private members       

        private int? _policyId;
        /// <summary>
        /// Starts as an empty list, so recipients can be added without a null check; replacing the
        /// whole list goes through SetDirty rather than Set.
        /// </summary>
        private List<Recipient> _recipients = new();

        #endregion Private members

        #region Constructor

        public EsignatureInfo() { }

        public EsignatureInfo(bool trackChanges, bool isIgnorePropertyChanged):
            base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructor

        #region Public properties        
        public int? PolicyId
        {
            get { return _policyId; }
            set { Set(ref _policyId, value); }
        }
      
        public List<Recipient> Recipients
        {
            get { return _recipients; }
            set { SetDirty(ref _recipients, value); }
        }                
       
        #endregion Public properties
    }
}
