/*
 * Names the named insured driver and records the primary vehicle number and the marital and
 * IsMilitaryEMS flags.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.LoadQuoteData
{
    public class NamedInsuredDriver
    {
        public string FirstName { get; set; }
        public string LasName { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// A list of pairs rather than a dictionary, so the same key may appear more than once.
        /// </summary>
        public List<KeyValuePair<string, int>> DriverIncidents { get; set; }
        public int PrimaryVehicleNumber { get; set; }
        public bool IsMilitaryEMS { get; set; }
        public bool IsMarried { get; set; }
    }
}
