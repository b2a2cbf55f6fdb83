/*
 * Request body that names the policy whose saved payment methods are loaded.
 */
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Payments;

public class LoadSavedPaymentsInfoRequest
{
    [JsonProperty("policyId")]
    public int PolicyId { get; set; }
}
