/*
 * Returns a VIN lookup result: decoded vehicle data, discount mappings, order date and status, and
 * lienholder display settings.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Nada;
using System;
using System.Collections.Generic;
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData
{
    public class VehicleVinDataResponse
    {
        public IDictionary<string, string> DiscountMappings { get; set; }

        public PolkData VehicleData { get; set; }

        public DateTime OrderDate { get; set; }

        public string OrderStatus { get; set; }

        public LienholderDisplaySettings LienholderDisplaySettings { get; set; } = new LienholderDisplaySettings();
    }

    /// <summary>
    /// Uses a parameterless primary constructor. Each response starts with its own instance, with
    /// ShouldAllowInput true and Message null.
    /// </summary>
    public class LienholderDisplaySettings()
    {
        public bool ShouldAllowInput { get; set; } = true;

        public string Message { get; set; }
    }
}
