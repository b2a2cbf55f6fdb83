/*
 * Bundles the NADA and Polk records for a vehicle with each order's date and status, plus the NADA
 * actual cash value and cost new with their override fields.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada
{
    public class VehicleDataServicesInfo
    {
        public NadaData NADAData { get; set; }

        /// <summary>
        /// Nullable, so a missing value is distinct from zero.
        /// </summary>
        public int? NADAActualCashValue { get; set; }

        public bool IsNADAActualCashValueOverride { get; set; }

        public int NADACostNew { get; set; }

        public string NADACostNewOverride { get; set; }

        public DateTime NADAOrderDate { get; set; }

        public string NADAOrderStatus { get; set; }

        public PolkData PolkData { get; set; }

        public DateTime PolkOrderDate { get; set; }

        public string PolkOrderStatus { get; set; }
    }
}
