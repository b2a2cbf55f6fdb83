namespace SyleVel.API.Rest.NPSInternalProxyService.Policy.IsSelfPropelled;

/// <summary>
/// Both fields are nullable, so the request can be sent with either value unset.
/// </summary>
public class IsSelfPropelledRequest
{
    /// <summary>
    /// Gets or sets the VehicleType value.
    /// </summary>
    public string? VehicleType { get; set; }

    /// <summary>
    /// Gets or sets the Product value.
    /// </summary>
    public string? Product { get; set; }
}
