namespace SyleVel.API.Rest.NPSInternalProxyService.Policy.IsSelfPropelled;

using System.Collections.Generic;

/// <summary>
/// Value carries the answer only when IsSuccessful is true; otherwise it stays false and Errors or
/// Messages explain why.
/// </summary>
public class IsSelfPropelledResponse
{

    /// <summary>
    /// Gets or sets a value determining if task was successful.
    /// </summary>
    public bool IsSuccessful { get; set; }

    /// <summary>
    /// Gets or sets messages returned.
    /// </summary>
    public List<string>? Messages { get; set; }

    /// <summary>
    /// Gets or sets errors returned.
    /// </summary>
    public List<string>? Errors { get; set; }

    /// <summary>
    /// Gets or sets the value of the response.
    /// </summary>
    public bool Value { get; set; }
}
