/*
 * Links one driver id to one vehicle id with a free-text assignment value; every property writes
 * through the inherited Set, and nothing here checks that either id exists.
 */
using System;
using SyleVel.Standard.Core;

namespace SyleVel.Standard.Models.Drivers
{
	[Serializable]
	public class DriverAssignment : ChangeTrackingRoot
	{
		string _assignment;
		int _driverId;
		int _vehicleId;

		public DriverAssignment() : base()
		{
		}

		public DriverAssignment(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
		{
		}
		public string Assignment { get => _assignment; set => Set(ref _assignment, value); }

		public int DriverId { get => _driverId; set => Set(ref _driverId, value); }

		public int VehicleId { get => _vehicleId; set => Set(ref _vehicleId, value); }
	}
}
