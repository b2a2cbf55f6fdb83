/*
 * Describes a roadside driver's position and provider: latitude and longitude as strings, a status
 * string and a Provider, plus the success flag and messages. Unlike StatusResponse, this class
 * does not create a Provider at declaration. Provider therefore starts null, and readers must
 * check it before reading Name or Phone.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response
{
    public class DriverLocationResponse : ChangeTrackingRoot, IBaseResponse
    {
        #region Variables
        private bool _successful;
        private string _latitude;
        private string _longitude;
        private string _driverStatus;
        private Provider _provider;

        private List<string> _messages = new List<string>();
        #endregion Variables

        #region Constructors
        public DriverLocationResponse() : base() { }

        #endregion Constructors

        #region Properties
        public bool Successful { get => _successful; set => Set(ref _successful, value); }
        public List<string> Messages { get => _messages; set => SetDirty(ref _messages, value); }

        /// <summary>
        /// Coordinates are kept as text, so callers have to parse them before any numeric use.
        /// </summary>
        public string latitude { get => _latitude; set => SetDirty(ref _latitude, value); }
        public string Longitude { get => _longitude; set => SetDirty(ref _longitude, value); }
        public string DriverStatus { get => _driverStatus; set => SetDirty(ref _driverStatus, value); }
        public Provider Provider { get => _provider; set => SetDirty(ref _provider, value); }

		#endregion Properties
	}
}
