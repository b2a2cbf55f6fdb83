using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request
{
    /// <summary>
    /// Input to the prohibited-risk check; ApplicantRiskTypes starts empty, so callers can add to
    /// it without first creating the list.
    /// </summary>
    public class ProhibitedRisksRequest
    {
        /// <summary>
        /// The effective of date of the policy or the required date of the class factor.
        /// </summary>
        public DateTime RatingDate { get; set; }

        /// <summary>
        /// The state code. 
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// The Product Version of the active policy or the required class factor.
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// Carried as a plain int, so a value left unset is sent as zero.
        /// </summary>
        public int FirmId { get; set; }

        public string SubProduct { get; set; }

        /// <summary>
        /// The coverage product, i.e. Liability, Collision, Comprehensive, etc...
        /// </summary>
        public string Product { get; set; }

        /// <summary>
        /// The Applicant Risk Types are the type of items will be checked for out of appetite characteristics
        /// </summary>
        public IList<string> ApplicantRiskTypes { get; set; } = new List<string>();
    }
}
