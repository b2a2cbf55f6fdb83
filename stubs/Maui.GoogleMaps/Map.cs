// Stand-in for Maui.GoogleMaps' Map and the values it takes (Position, Distance, MapSpan,
// BitmapDescriptor). Nothing is drawn and no tap reaches it: the map keeps what it is given (type,
// my-location setting, the region it was last moved to).
using System;
using Microsoft.Maui.Controls;

namespace Maui.GoogleMaps
{
    public enum MapType
    {
        Street,
        Satellite,
        Hybrid,
        None
    }

    public readonly struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public readonly struct Distance
    {
        const double MetersPerMile = 1609.344;

        Distance(double meters) => Meters = meters;

        public double Meters { get; }

        /// <summary>
        /// Only miles can be given here; the library's Distance also has FromMeters and
        /// FromKilometers.
        /// </summary>
        public static Distance FromMiles(double miles) => new Distance(miles * MetersPerMile);
    }

    public sealed class MapSpan
    {
        public MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius) => new MapSpan(center, radius);
    }

    public sealed class BitmapDescriptor
    {
        public string Id { get; set; }
    }

    public sealed class UiSettings
    {
        public bool MyLocationButtonEnabled { get; set; }
    }

    public sealed class MapClickedEventArgs : EventArgs
    {
        public Position Point { get; }
    }

    public sealed class MyLocationButtonClickedEventArgs : EventArgs
    {
    }

    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty =
            BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

        public static readonly BindableProperty MyLocationEnabledProperty =
            BindableProperty.Create(nameof(MyLocationEnabled), typeof(bool), typeof(Map), false);

#pragma warning disable CS0067
        public event EventHandler<MapClickedEventArgs> MapClicked;

        public event EventHandler<MyLocationButtonClickedEventArgs> MyLocationButtonClicked;
#pragma warning restore CS0067

        public MapType MapType
        {
            get => (MapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        public bool MyLocationEnabled
        {
            get => (bool)GetValue(MyLocationEnabledProperty);
            set => SetValue(MyLocationEnabledProperty, value);
        }

        public UiSettings UiSettings { get; } = new UiSettings();

        public MapSpan VisibleRegion { get; private set; }

        /// <summary>
        /// VisibleRegion takes the requested span at once and animate is ignored. The library moves
        /// the camera, and VisibleRegion reports the region actually shown once the move ends.
        /// </summary>
        public void MoveToRegion(MapSpan mapSpan, bool animate = true) => VisibleRegion = mapSpan;
    }
}
