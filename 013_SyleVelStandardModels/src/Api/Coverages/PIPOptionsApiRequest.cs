/*
 * Asks for PIP options by business entity, rating date, firm, product and version, and state.
 */
using System;

namespace SyleVel.Standard.Models.Api.Coverages
{
    public class PIPOptionsApiRequest
    {
        public string BusinessEntity { get; set; }
        public DateTime RatingDate { get; set; }
        public int FirmId { get; set; }
        public string Product { get; set; }
        public string ProductVersion { get; set; }
        public string State { get; set; }
    }
}
