/*
 * Wraps the available limit details as a read-only list.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class LimitAvailabilityApiResponsex 
    {
        public IReadOnlyList<AvailableLimit> LimitDetails { get; set; }
    }
}
