/*
 * Response giving vehicle data with its discount mappings, order date and order status.
 */
using System;
using System.Collections.Generic;
using SyleVel.Standard.Models.Container.VendorData.VehicleData;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class VehicleDataApiResponse
    {
        /// <summary>
        /// A string-to-string map with no initializer, so it stays null unless set; DateTime
        /// OrderDate defaults to DateTime.MinValue.
        /// </summary>
        public IDictionary<string, string> DiscountMappings { get; set; }
        public PolkData VehicleData { get; set; }
        public DateTime OrderDate { get; set; }
        public string OrderStatus { get; set; }
    }
}
