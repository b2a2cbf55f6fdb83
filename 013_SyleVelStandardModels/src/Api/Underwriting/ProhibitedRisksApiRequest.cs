/*
 * Request for prohibited risks, selected by rating date, state, product, product version,
 * sub-product and firm id.
 */
using System;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class ProhibitedRisksApiRequest
    {
        public DateTime RatingDate { get; set; }
        public string State { get; set; }
        public string ProductVersion { get; set; }
        public int FirmId { get; set; }
        public string SubProduct { get; set; }
        public string Product { get; set; }
    }
}
