/*
 * Holds one address in several alternative string shapes: a single line, a street pair, and a
 * second line. It adds city, state, zip with extension, country, type, person id and a location
 * number. Nothing here keeps the alternative shapes in step.
 */
using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AddressInfo
    {
        public string Address { get; set; }
        public string StreetAddress { get; set; }
        public string SecondaryStreetAddress { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string ZipExtension { get; set; }
        public int LocationNumber { get; set; }
        public string Type { get; set; }
        public string PersonId { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// This is nullable, so an address with no end date reads null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }
    }
}
