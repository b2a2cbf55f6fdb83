/*
 * Packs vehicle filters (class, year, make and model) into one tuple value under the fixed name
 * "VehicleLookupParameter", and exposes each tuple item as its own property. The shorter
 * constructors chain down to the four-argument one, filling a missing make or model with an empty
 * string.
 */
using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    [JsonObject(MemberSerialization.OptIn)]
    public class VehicleLookupParameter : LookupParameter<Tuple<string, int, string, string>>
    {
        public VehicleLookupParameter(string filterByClass, int filterByYear)
            : this(filterByClass, filterByYear, string.Empty)
        {
        }

        public VehicleLookupParameter(string filterByClass, int filterByYear, string filterByMake)
            : this(filterByClass, filterByYear, filterByMake, string.Empty)
        {
        }

        public VehicleLookupParameter(string filterByClass, int filterByYear, string filterByMake, string filterByModel)
            : base("VehicleLookupParameter", Tuple.Create(filterByClass, filterByYear, filterByMake, filterByModel))
        {
            if (string.IsNullOrWhiteSpace(filterByClass)) throw new ArgumentNullException(nameof(filterByClass));
            // Accepts years from 1900 through next year: if today falls in year Y, then Y+1 passes
            // and Y+2 throws. The base constructor has already run before these checks.
            if (filterByYear < 1900 || filterByYear > (DateTime.Today.Year + 1)) throw new ArgumentOutOfRangeException(nameof(filterByYear));
        }

        /// <summary>
        /// Skips both checks and accepts any name, unlike the public constructors.
        /// </summary>
        [JsonConstructor]
        private VehicleLookupParameter(string name, Tuple<string, int, string, string> value)
            : base(name, value)
        {
        }

        public string FilterByClass { get { return this.Value.Item1; } }

        /// <summary>
        /// Always has a value, because the tuple holds a plain int.
        /// </summary>
        public int? FilterByYear { get { return this.Value.Item2; } }

        public string FilterByMake { get { return this.Value.Item3; } }

        public string FilterByModel { get { return this.Value.Item4; } }
    }
}
