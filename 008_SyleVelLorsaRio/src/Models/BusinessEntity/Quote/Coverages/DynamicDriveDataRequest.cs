/*
 * Sends the DynamicDrive choice and enrollment flag with per-driver data. The driver list starts
 * empty.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class DynamicDriveDataRequest
    {
        public string Value { get; set; }
        public bool IsEnrolled { get; set; }

        public List<DynamicDriverData> DynamicDrivers = new List<DynamicDriverData>();
    }
}
