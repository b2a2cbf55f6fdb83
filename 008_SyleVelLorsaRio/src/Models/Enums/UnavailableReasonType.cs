namespace SyleVel.LorsaRio.Models.Enums;

/// <summary>
/// Positional values, with AgentsUnavailable as 0. The notes give the condition the API maps to
/// each value.
/// </summary>
public enum UnavailableReasonType
{
    /// <summary>
    /// If the service hours is true and the chat server count is false. API returns AgentsUnavailable.
    /// </summary>
    AgentsUnavailable,
    /// <summary>
    /// If the service hours is false. API returns NotNormalBusinessHours.
    /// </summary>
    NotNormalBusinessHours,
    /// <summary>
    /// If the workgroup name is not found in the workgroup record. API returns WorkgroupNotFound.
    /// </summary>
    WorkgroupNotFound,
    /// <summary>
    /// If the call center service hours is not found. API returns ServiceHoursNotFound.
    /// </summary>
    ServiceHoursNotFound,
    /// <summary>
    /// Unhandled Exception handled in the API.
    /// </summary>
    ChatUnavailable,
    /// <summary>
    /// Determines if there are enough chat agents to meet demand at the moment.
    /// </summary>
    LongWait,
    /// <summary>
    /// Determines whether chat is available or not.
    /// </summary>
    CallbackUnavailable,
}
