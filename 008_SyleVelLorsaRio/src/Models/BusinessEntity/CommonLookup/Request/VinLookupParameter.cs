/*
 * Wraps a VehicleIdentificationNumber under the fixed name "VinLookupParameter", the name the
 * LookupParameter converter checks to choose its VIN branch. The string constructors convert their
 * input through the cast to VehicleIdentificationNumber.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    public class VinLookupParameter : LookupParameter<VehicleIdentificationNumber>
    {
        public VinLookupParameter(string vin)
            : this((VehicleIdentificationNumber)vin)
        {
        }

        public VinLookupParameter(VehicleIdentificationNumber vin)
            : base("VinLookupParameter", vin)
        {
        }

        [JsonConstructor]
        private VinLookupParameter(string name, string value)
            : base(name, (VehicleIdentificationNumber)value)
        {
        }
    }
}
