/*
 * Describes one candidate place and raises PropertyChanged whenever one of its values really
 * changes. It holds display texts, an origin id, destination coordinates, a reference start point,
 * distance fields and a distance unit. MustLoadDetail is derived from the id and coordinates
 * rather than stored. For that reason, the OrigID, Latitude and Longitude setters raise a
 * MustLoadDetail notification before their own. The distance fields and the start point are only
 * stored and announced here; nothing in this class calculates or reconciles them.
 */
using System;
using System.ComponentModel;

namespace Services.Models
{
    /// <summary>
    /// Unit for the distance fields. Miles is the first member (value 0), so it is also the value
    /// of an unset field.
    /// </summary>
    public enum DistanceUOM
    {
        Miles,
        Km
    }

    public class GeoCodeLocation : INotifyPropertyChanged
    {
        public string OrigID
        {
            get { return origID; }
            set
            {
                // Ordinal, case-sensitive comparison. A change from null to empty counts as a
                // change and raises both events.
                if (String.Equals(origID, value, StringComparison.Ordinal))
                {
                    return;
                }

                origID = value;

                // "MustLoadDetail" is raised before OrigID because a new id makes any loaded
                // detail stale.
                OnPropertyChanged(mustLoadDetailArgs);
                OnPropertyChanged(origIDArgs);
            }
        }

        /// <summary>
        /// Starts empty so that MustLoadDetail is false until an id is assigned.
        /// </summary>
        private string origID = string.Empty;

        /// <summary>
        /// A place known only by its id still needs its coordinates looked up.
        /// </summary>
        public bool MustLoadDetail => !string.IsNullOrEmpty(OrigID) && Latitude == 0 && Longitude == 0;

        public string MainText
        {
            get { return mainText; }
            set
            {
                if (String.Equals(mainText, value, StringComparison.Ordinal))
                {
                    return;
                }

                mainText = value;
                OnPropertyChanged(mainTextArgs);
            }
        }

        private string mainText = string.Empty;

        public string SecondaryText
        {
            get { return secondaryText; }
            set
            {
                if (String.Equals(secondaryText, value, StringComparison.Ordinal))
                {
                    return;
                }

                secondaryText = value;
                OnPropertyChanged(secondaryTextArgs);
            }
        }

        private string secondaryText = string.Empty;

        /// <summary>
        /// Exactly zero in both Latitude and Longitude counts as "not yet resolved" in
        /// MustLoadDetail. For example, id "abc" at 0,0 gives true, but "abc" at 12.5,0 gives
        /// false.
        /// </summary>
        private double latitude;
        private double longitude;
        private double startingLatitude;
        private double startingLongitude;
        /// <summary>
        /// distanceNumber and distanceString are independent; setting one never updates the other
        /// or reacts to the unit or coordinates.
        /// </summary>
        private double distanceNumber;
        private string distanceString = string.Empty;

        public double Latitude
        {
            get { return latitude; }
            set
            {
                // Exact double comparison. Because NaN never equals itself, assigning NaN again
                // passes this check and raises the events each time.
                if (latitude == value)
                {
                    return;
                }

                latitude = value;

                // A coordinate change can flip MustLoadDetail, so its listeners are told before
                // those listening for Latitude itself.
                OnPropertyChanged(mustLoadDetailArgs);
                OnPropertyChanged(latitudeArgs);
            }
        }

        public double Longitude
        {
            get { return longitude; }
            set
            {
                if (longitude == value)
                {
                    return;
                }

                longitude = value;

                // Same ordering as Latitude, because either coordinate can decide MustLoadDetail.
                OnPropertyChanged(mustLoadDetailArgs);
                OnPropertyChanged(longitudeArgs);
            }
        }

        /// <summary>
        /// Reference point the place is measured from. It is set from the constructor's refLat and
        /// is not used in any calculation here.
        /// </summary>
        public double StartingLatitude
        {
            get { return startingLatitude; }
            set
            {
                if (startingLatitude == value)
                {
                    return;
                }

                startingLatitude = value;
                OnPropertyChanged(startingLatitudeArgs);
            }
        }

        public double StartingLongitude
        {
            get { return startingLongitude; }
            set
            {
                if (startingLongitude == value)
                {
                    return;
                }

                startingLongitude = value;
                OnPropertyChanged(startingLongitudeArgs);
            }
        }

        public double DistanceNumber
        {
            get { return distanceNumber; }
            set
            {
                if (distanceNumber == value)
                {
                    return;
                }

                distanceNumber = value;
                OnPropertyChanged(distanceNumberArgs);
            }
        }

        public string DistanceString
        {
            get { return distanceString; }
            set
            {
                if (String.Equals(distanceString, value, StringComparison.Ordinal))
                {
                    return;
                }

                distanceString = value;
                OnPropertyChanged(distanceStringArgs);
            }
        }

        /// <summary>
        /// Only labels what the distance values mean; changing it converts neither DistanceNumber
        /// nor DistanceString.
        /// </summary>
        public DistanceUOM DistanceUnitOfMeasure
        {
            get { return distanceUnitOfMeasure; }
            set
            {
                if (distanceUnitOfMeasure == value)
                {
                    return;
                }

                distanceUnitOfMeasure = value;
                OnPropertyChanged(distanceUnitOfMeasureArgs);
            }
        }

        private DistanceUOM distanceUnitOfMeasure;

        /// <summary>
        /// Every parameter is optional, so a plain new GeoCodeLocation() gives an empty id, zero
        /// coordinates, Miles, and a main text built from the zeros.
        /// </summary>
        public GeoCodeLocation(string mainText = "", string secondaryText = "", double destLat = 0, double destLon = 0, string origID = "", double refLat = 0, double refLon = 0, DistanceUOM distanceUnitOfMeasure = DistanceUOM.Miles)
        {
            // Each assignment passes through its setter, but no subscriber exists during
            // construction, so no events fire here.
            OrigID =  origID;
            // With no main text, the label is built from the coordinates with six decimals in the
            // current culture. For example, 51.5 and -0.12 give "51.500000, -0.120000" under an
            // English culture.
            MainText = string.IsNullOrEmpty(mainText) ? destLat.ToString("n6") + ", " + destLon.ToString("n6") : mainText;
            SecondaryText = secondaryText;
            Latitude = destLat;
            Longitude = destLon;
            StartingLatitude = refLat;
            StartingLongitude = refLon;
            DistanceUnitOfMeasure = distanceUnitOfMeasure;
        }

        /// <summary>
        /// The literal must stay identical to the MustLoadDetail property name, or bindings to it
        /// will not refresh.
        /// </summary>
        private static readonly PropertyChangedEventArgs mustLoadDetailArgs = new PropertyChangedEventArgs("MustLoadDetail");
        private static readonly PropertyChangedEventArgs origIDArgs = new PropertyChangedEventArgs(nameof(OrigID));
        private static readonly PropertyChangedEventArgs mainTextArgs = new PropertyChangedEventArgs(nameof(MainText));
        private static readonly PropertyChangedEventArgs secondaryTextArgs = new PropertyChangedEventArgs(nameof(SecondaryText));
        private static readonly PropertyChangedEventArgs latitudeArgs = new PropertyChangedEventArgs(nameof(Latitude));
        private static readonly PropertyChangedEventArgs longitudeArgs = new PropertyChangedEventArgs(nameof(Longitude));
        private static readonly PropertyChangedEventArgs startingLatitudeArgs = new PropertyChangedEventArgs(nameof(StartingLatitude));
        private static readonly PropertyChangedEventArgs startingLongitudeArgs = new PropertyChangedEventArgs(nameof(StartingLongitude));
        private static readonly PropertyChangedEventArgs distanceNumberArgs = new PropertyChangedEventArgs(nameof(DistanceNumber));
        private static readonly PropertyChangedEventArgs distanceStringArgs = new PropertyChangedEventArgs(nameof(DistanceString));
        private static readonly PropertyChangedEventArgs distanceUnitOfMeasureArgs = new PropertyChangedEventArgs(nameof(DistanceUnitOfMeasure));

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on whichever thread called the setter.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
