/*
 * Describes an applicant risk lookup for a state, a rating date, a product list and a risk type
 * list, serialised to JSON, and validates it before use. Both lists start empty, so validation can
 * count their items even when the caller adds nothing.
 */
#nullable disable
using AutoMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.ExternalServices.Partner.Request;
using SyleVel.LorsaRio.ExternalServices.Partner.Response;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
    public class ApplicantRiskRequest : RestRequestObject
    {
        [JsonProperty]
        public DateTime RatingDate { get; set; }
        [JsonProperty]
        public string State { get; set; }

        /// <summary>
        /// Adds one message per failed rule; an unset RatingDate equals DateTime.MinValue, the
        /// default, and counts as missing.
        /// </summary>
        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            if (string.IsNullOrEmpty(State))
            {
                results.Add(new ValidationResult("State is required."));
            }

            if (Products == null || !Products.Any())
            {
                results.Add(new ValidationResult("Must have a valid Product."));
            }

            if (RatingDate == default)
            {
                results.Add(new ValidationResult("Rating Date is required."));
            }

            // ApplicantRiskTypes is read with no null check, so it must stay non-null; the
            // initialiser supplies an empty list.
            if (!ApplicantRiskTypes.Any())
            {
                results.Add(new ValidationResult("Must have a valid applicant risk type."));
            }
        }

        [JsonProperty]
        public IList<string> Products { get; set; } = new List<string>();

        [JsonProperty]
        public IList<string> ApplicantRiskTypes { get; set; } = new List<string>();
    }
}
