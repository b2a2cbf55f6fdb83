using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.PLConfigInfo
{
    /// <summary>
    /// This class is used as business entity in Web service which used to hold properties of GetPLConfigInfoResponse
    /// </summary>
    public class GetPLConfigInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        /// <summary>
        /// The name keeps the spelling IsConigKeyActive, and a rename would change the serialized
        /// member name.
        /// </summary>
        private bool _successful;
        private bool _isConigKeyActive;
        /// <summary>
        /// Starts empty, so a response built without messages still exposes a usable list.
        /// </summary>
        private List<string> _messages = new List<string>();
        
        public GetPLConfigInfoResponse() { }

        public GetPLConfigInfoResponse(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged) { }

        /// <summary>
        /// Responce status (successful/unsuccessful)
        /// </summary>
        public bool Successful
        {
            get { return _successful; }
            set
            {
                Set(ref _successful, value);
            }
        }

        /// <summary>
        /// Messages
        /// </summary>
        public List<string> Messages
        {
            get { return _messages; }
            set
            {
                SetDirty(ref _messages, value);
            }
        }

        /// <summary>
        /// This property is used to hold whether the requested config key is active
        /// </summary>
        public bool IsConigKeyActive
        {
            get { return _isConigKeyActive; }
            set
            {
                // Defaults to false, so a failed lookup that never sets this reads as inactive;
                // check Successful to tell the two cases apart.
                Set(ref _isConigKeyActive, value);
            }
        }
    }
}
