// Stand-in for CoreLocation (Microsoft.iOS): a location manager that hands its delegate the
// position the host is set to (IosHost.HostSettings.Location) once updates are started.
using System;
using Foundation;

namespace CoreLocation
{
    public enum CLAuthorizationStatus
    {
        NotDetermined = 0,
        Restricted = 1,
        Denied = 2,
        AuthorizedAlways = 3,
        AuthorizedWhenInUse = 4,
    }

    public struct CLLocationCoordinate2D
    {
        public CLLocationCoordinate2D(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude;
        public double Longitude;
    }

    public class CLLocation : NSObject
    {
        public CLLocation(double latitude, double longitude) => Coordinate = new CLLocationCoordinate2D(latitude, longitude);
        public CLLocationCoordinate2D Coordinate { get; }
    }

    public class CLLocationManagerDelegate : NSObject
    {
        public virtual void LocationsUpdated(CLLocationManager manager, CLLocation[] locations) { }
        public virtual void AuthorizationChanged(CLLocationManager manager, CLAuthorizationStatus status) { }
    }

    public class CLLocationManager : NSObject
    {
        public CLLocationManagerDelegate Delegate { get; set; }
        public CLLocation Location { get; private set; }
        public CLAuthorizationStatus AuthorizationStatus { get; private set; }

        public void RequestAlwaysAuthorization()
        {
            // The status comes straight from the host's LocationAlways setting, and the delegate
            // hears it before this returns; iOS prompts the user and tells the delegate later.
            AuthorizationStatus = IosHost.HostSettings.PermissionFor("LocationAlways") == Microsoft.Maui.ApplicationModel.PermissionStatus.Granted
                ? CLAuthorizationStatus.AuthorizedAlways
                : CLAuthorizationStatus.Denied;
            Delegate?.AuthorizationChanged(this, AuthorizationStatus);
        }

        public void StartUpdatingLocation()
        {
            // This needs authorization already given to this manager. One location is then
            // delivered synchronously and no more follow, whereas iOS keeps sending updates until
            // StopUpdatingLocation.
            if (AuthorizationStatus != CLAuthorizationStatus.AuthorizedAlways && AuthorizationStatus != CLAuthorizationStatus.AuthorizedWhenInUse)
                return;
            var (latitude, longitude) = IosHost.HostSettings.Location;
            Location = new CLLocation(latitude, longitude);
            Delegate?.LocationsUpdated(this, new[] { Location });
        }

        public void StopUpdatingLocation() { }
    }
}
