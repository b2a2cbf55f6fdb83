/*
 * Carries prior liability limits, insured status, effective date and SSN, with DataAnnotations
 * marking required members.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate
{
    public class QuoteAdditionalData
    {
        [Required]
        public string PriorLiabilityLimits { get; set; }

        /// <summary>
        /// [Required] on a non-nullable bool or DateTime never fails, since a value type always has
        /// a value; false and DateTime.MinValue pass.
        /// </summary>
        [Required]
        public bool PriorPolicyDefaultsAlreadySet { get; set; }

        public bool IsCurrentlyInsured { get; set; }

        [Required]
        public DateTime DateEff { get; set; }

        public string SSN { get; set; }
    }
}
