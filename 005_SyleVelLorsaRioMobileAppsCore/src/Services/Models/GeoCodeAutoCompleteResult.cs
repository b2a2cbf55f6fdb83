/*
 * Carries the result of a geocode autocomplete lookup: a status string and a list of
 * GeoCodeLocation entries. It raises PropertyChanged when either value is replaced by a different
 * one. Each setter compares first and returns early on an equal value, so assigning the same value
 * again notifies no one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Services.Models
{
    public class GeoCodeAutoCompleteResult : INotifyPropertyChanged
    {
        public string Status
        {
            get { return status; }
            set
            {
                if (String.Equals(status, value, StringComparison.Ordinal))
                {
                    return;
                }

                status = value;
                OnPropertyChanged(statusArgs);
            }
        }

        private string status;

        public List<GeoCodeLocation> Locations
        {
            get { return locations; }
            set
            {
                // Object.Equals on two lists compares references, so adding to or removing from
                // the current list raises nothing; only assigning a different list instance
                // notifies.
                if (Object.Equals(locations, value))
                {
                    return;
                }

                locations = value;
                OnPropertyChanged(locationsArgs);
            }
        }

        private List<GeoCodeLocation> locations;

        /// <summary>
        /// Goes through the property setters, but no handler can be attached yet, so these
        /// assignments raise no events.
        /// </summary>
        public GeoCodeAutoCompleteResult(string status, List<GeoCodeLocation> locations)
        {
            Status = status;
            Locations = locations;
        }

        /// <summary>
        /// These event-args instances are built once and shared by every instance, so no
        /// notification allocates.
        /// </summary>
        private static readonly PropertyChangedEventArgs statusArgs = new PropertyChangedEventArgs(nameof(Status));
        private static readonly PropertyChangedEventArgs locationsArgs = new PropertyChangedEventArgs(nameof(Locations));

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
