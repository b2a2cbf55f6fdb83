/*
 * Load request sent as DateEffective and QuoteId; the effective date defaults to DateTime.MaxValue
 * and the quote number to zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EndorsementLoadRequest : RestRequestObject
    {
        [JsonProperty("DateEffective")]
        public DateTime EffectiveDate { get; set; }

        [JsonProperty("QuoteId")]
        public int QuoteNumber { get; set; }

        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            // Zero passes; -1 adds the result "An invalid QuoteNumber was provided: -1." instead
            // of throwing.
            if (QuoteNumber < 0)
            {
                results.Add(new ValidationResult(
                    $"An invalid {nameof(QuoteNumber)} was provided: {QuoteNumber}."));
            }
        }

        public EndorsementLoadRequest()
        {
            EffectiveDate = DateTime.MaxValue;
        }
    }
}
