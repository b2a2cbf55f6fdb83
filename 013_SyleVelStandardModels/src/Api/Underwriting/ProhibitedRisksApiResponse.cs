/*
 * Response listing prohibited risks, with a success flag and messages.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class ProhibitedRisksApiResponse
    {
        public bool Successful { get; set; }
        public List<string> Messages { get; set; }
        /// <summary>
        /// Starts as an empty list, while Messages has no initializer and stays null unless it is
        /// set.
        /// </summary>
        public IList<ProhibitedRisk> ProhibitedRisks { get; set; } = new List<ProhibitedRisk>();
    }
}
