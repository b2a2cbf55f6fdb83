/*
 * Says how an endorsement changes one named coverage: its limit, the action to take, and whether
 * it applies to one vehicle or to the whole policy. The VehicleKey and Level setters keep one rule
 * between them: at Policy level the vehicle key must be EveryVehicleKey. The setters enforce this
 * rule for every assignment, including assignments made by Json.NET during deserialization.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System;

    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementCoverageInfo
    {
        #region Fields
        /// <summary>
        /// Sentinel meaning "all vehicles". It is the only vehicle key allowed while Level is
        /// Policy.
        /// </summary>
        public static readonly Int32 EveryVehicleKey = -1;

        private EndorsementCoverageLevel _Level = EndorsementCoverageLevel.Vehicle;
        /// <summary>
        /// Defaults to 0 while Level defaults to Vehicle.
        /// </summary>
        private Int32 _VehicleKey;

        #endregion Fields

        #region Properties
        [JsonProperty]
        public String Name { get; set; }

        /// <summary>
        /// Monetary amount.
        /// </summary>
        [JsonProperty]
        public String Limit { get; set; }

        [JsonProperty]
        public Int32 VehicleKey
        {
            get
            {
                return _VehicleKey;
            }
            set
            {
                // A call that sets Level to Policy and then VehicleKey to 3 throws here. In JSON,
                // Level appearing before a real VehicleKey fails the same way.
                if ((value != EveryVehicleKey) && (Level == EndorsementCoverageLevel.Policy))
                {
                    throw new InvalidOperationException($"A single vehicle cannot be specified when the coverage level is '{EndorsementCoverageLevel.Policy}'.");
                }
                _VehicleKey = value;
            }
        }

        /// <summary>
        /// Indicates how much of an impact this information should make.
        /// </summary>
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public EndorsementCoverageLevel Level
        {
            get
            {
                return _Level;
            }
            set
            {
                // Switching to Policy overwrites any earlier vehicle key with -1. For example,
                // VehicleKey 3 becomes -1. Switching back to Vehicle later leaves it at -1.
                if (value == EndorsementCoverageLevel.Policy)
                {
                    VehicleKey = EveryVehicleKey;
                }
                _Level = value;
            }
        }

        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public EndorsementCoverageAction Action { get; set; }
        #endregion Properties
    }//End of Class EndorsementCoverageInfo
}
