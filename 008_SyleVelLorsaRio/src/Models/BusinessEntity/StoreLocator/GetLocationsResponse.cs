/*
 * Returns a list of store locations with the success flag and messages. Both lists are created at
 * declaration, so a new instance holds empty lists rather than null. The two-argument constructor
 * only forwards its tracking flags to the base, and replacing either list goes through SetDirty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator
{
    public class GetLocationsResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables

        private bool _successful;
        private List<string> _messages = new List<string>();
        private List<StoreLocationInfo> _storeLocationInfo = new List<StoreLocationInfo>();

        #endregion Variables

        #region Constructors

        public GetLocationsResponse() : base() { }

        public GetLocationsResponse(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructors

        #region Properties

        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }
        public List<StoreLocationInfo> StoreLocationInfo { get => _storeLocationInfo; set => SetDirty(ref _storeLocationInfo, value); }

        #endregion Properties
    }
}
