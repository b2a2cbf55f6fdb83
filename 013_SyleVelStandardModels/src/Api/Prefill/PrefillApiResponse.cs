/*
 * Prefill result: the CoreContainer with Driver and Vehicle lists and a ReOrderPrefill flag.
 */
using SyleVel.Standard.Models.Drivers;
using SyleVel.Standard.Models.Vehicles;

using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Prefill
{
    public class PrefillApiResponse
    {
        public CoreContainer Container { get; set; }

        public IList<Driver> Drivers { get; set; }

        public IList<Vehicle> Vehicles { get; set; }

        public bool ReOrderPrefill { get; set; }
    }
}
