/*
 * One vehicle on a personal-line policy. It holds type, make, model, year, style, VIN and symbol,
 * full-time and storage flags, and transaction code. It also carries its own coverages, discounts,
 * garaging address and additional interests.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class VehicleInfo
    {
        public string Type { get; set; }
        public string Model { get; set; }
        public string Make { get; set; }
        public int? Year { get; set; }
        public string Style { get; set; }
        public string Vin { get; set; }
        public string VinSymbol { get; set; }
        public bool? IsFullTimer { get; set; }
        public bool? IsInStorage { get; set; }
        public string TransactionCode { get; set; }
        public List<CoreCoverageInfo> Coverages { get; set; }
        /// <summary>
        /// UnitNumber is nullable here, while CoreCoverageInfo and AdditionalInterestsInfo use
        /// plain ints that read 0 when unset.
        /// </summary>
        public int? UnitNumber { get; set; }
        public List<Discount> Discounts { get; set; }
        public AddressInfo GaragingAddress { get; set; }
        public List<AdditionalInterestsInfo> AdditionalInterests { get; set; }
    }
}
