/*
 * Holds one store location: its identifiers, time zone, account id, name, an AgentAddress, phone,
 * hours, two link and account strings, and three latitude and longitude pairs labelled display,
 * routable and walkable. Address is stored through SetDirty and every other property through Set.
 * Neither constructor creates the address, so Address starts null until assigned. The coordinates
 * start at 0.0.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;

namespace SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator
{
    public class StoreLocationInfo : ChangeTrackingRoot
    {
        #region Variables
        private string _id;
        private string _uid;
        private string _timezone;
        private string _accountId;
        private string _locationName;
        /// <summary>
        /// Uses the AgentAddress type from the Policy namespace, which is why that namespace is
        /// imported.
        /// </summary>
        private AgentAddress _address;
        private string _phone;
        private string _hours;
        /// <summary>
        /// The coordinates are non-nullable doubles, so a coordinate that was never set reads as
        /// 0.0. That value cannot be told apart from a real position at latitude 0, longitude 0, so
        /// check for it before plotting.
        /// </summary>
        private double _displayLatitude;
        private double _displayLongitude;
        private double _routableLatitude;
        private double _routableLongitude;
        private double _walkableLatitude;
        private double _walkableLongitude;
        private string _uberLink;
        private string _googleAccountId;
        #endregion Variables

        #region Constructors

        public StoreLocationInfo() : base() { }

        public StoreLocationInfo(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged) { }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// ID and UId are separate strings, and nothing here links them or requires either one to
        /// be set.
        /// </summary>
        public string ID { get => _id; set => Set(ref _id, value); }
        public string UId { get => _uid; set => Set(ref _uid, value); }
        public string Timezone { get => _timezone; set => Set(ref _timezone, value); }
        public string AccountId { get => _accountId; set => Set(ref _accountId, value); }
        public string LocationName { get => _locationName; set => Set(ref _locationName, value); }
        public AgentAddress Address { get => _address; set => SetDirty(ref _address, value); }
        public string Phone { get => _phone; set => Set(ref _phone, value); }
        public string Hours { get => _hours; set => Set(ref _hours, value); }
		public string UberLink { get => _uberLink; set => Set(ref _uberLink, value); }
		public string GoogleAccountId { get => _googleAccountId; set => Set(ref _googleAccountId, value); }
		public double DisplayLatitude { get => _displayLatitude; set => Set(ref _displayLatitude, value); }
		public double DisplayLongitude { get => _displayLongitude; set => Set(ref _displayLongitude, value); }
		public double RoutableLatitude { get => _routableLatitude; set => Set(ref _routableLatitude, value); }
		public double RoutableLongitude { get => _routableLongitude; set => Set(ref _routableLongitude, value); }
		public double WalkableLatitude { get => _walkableLatitude; set => Set(ref _walkableLatitude, value); }
		public double WalkableLongitude { get => _walkableLongitude; set => Set(ref _walkableLongitude, value); }
		#endregion Properties
	}
}
