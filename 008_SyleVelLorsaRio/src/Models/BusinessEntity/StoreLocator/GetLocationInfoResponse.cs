/*
 * Returns one store location with the success flag and messages. Both the message list and the
 * StoreLocationInfo are created at declaration. Under either constructor, a new instance therefore
 * holds an empty location object rather than null. Replacing either member goes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator
{
    public class GetLocationInfoResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables

        private bool _successful;
        private List<string> _messages = new List<string>();
        private StoreLocationInfo _storeLocationInfo = new StoreLocationInfo();

        #endregion Variables

        #region Constructors

        public GetLocationInfoResponse() : base() { }

        public GetLocationInfoResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructors

        #region Properties

        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        public StoreLocationInfo StoreLocationInfo { get => _storeLocationInfo; set => SetDirty(ref _storeLocationInfo, value); }

        #endregion Properties
    }
}
