/*
 * Holds the plan and media codes sent to the contact-number service, with both marked for JSON
 * output and required.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class ContactNumberApiRequest : RestRequestObject
{
    [JsonProperty]
    public string PlanCode { get; set; }

    [JsonProperty]
    public string MediaCode { get; set; }

    protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
    {
        // IsNullOrEmpty lets a whitespace-only value pass both checks.
        if (string.IsNullOrEmpty(PlanCode))
        {
            results.Add(new("PlanCode is required."));
        }

        if (string.IsNullOrEmpty(MediaCode))
        {
            results.Add(new("MediaCode is required."));
        }
    }
}
