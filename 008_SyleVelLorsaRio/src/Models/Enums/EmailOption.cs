using System.Runtime.Serialization;

namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// EmailProvided is 0, so a default value claims an email was provided.
/// </summary>
public enum EmailOption
{
    /// <summary>
    /// Email address is provided for customer
    /// </summary>
    [EnumMember]EmailProvided,

    /// <summary>
    /// Don't send email 
    /// </summary>
    [EnumMember]None,

    /// <summary>
    /// Email is not provided on customer request
    /// </summary>
    [EnumMember]EmailNotProvided
}
