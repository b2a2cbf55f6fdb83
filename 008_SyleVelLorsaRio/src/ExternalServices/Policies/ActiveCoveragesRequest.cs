using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Policies;

/// <summary>
/// Asks for the coverages in force on one endorsement of a policy.
/// </summary>
[JsonObject(MemberSerialization.OptIn)]
public class ActiveCoveragesRequest : RestRequestObject
{
    [JsonProperty]
    public int PolicyId { get; set; }

    [JsonProperty]
    public int EndorsementNumber { get; set; }
}
