/*
 * Extends the change-tracking Address with a current and a previous location id. Both ids are
 * written through the base Set helper with a true flag, the same pattern the hand-written tracked
 * properties elsewhere in these models use.
 */
using System;
using SyleVel.Standard.Models.Common;

namespace SyleVel.Standard.Models.Rating
{
    [Serializable]
    public class GaragingAddress : Address
    {
        private int _locationId = default;
        private int _previousLocationId = default;

        public GaragingAddress()
            : base()
        {
        }

        /// <summary>
        /// Both flags go straight to the Address base, which this type adds no fields to initialise
        /// beyond the two ids.
        /// </summary>
        public GaragingAddress(bool trackChanges, bool isIgnorePropertyChanged)
            : base(trackChanges, isIgnorePropertyChanged)
        {
        }

        public int LocationId
        {
            get { return _locationId; }
            set { Set(ref _locationId, value, true, nameof(LocationId)); }
        }

        public int PreviousLocationId
        {
            get { return _previousLocationId; }
            set { Set(ref _previousLocationId, value, true, nameof(PreviousLocationId)); }
        }
    }
}
