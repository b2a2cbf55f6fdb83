namespace SyleVel.LorsaRio.Shared.Client.Core.StateManagement;

/// <summary>
/// The state type.
/// </summary>
/// <remarks>
/// Quest 117368, we should not remove the order of the enums.
/// </remarks>
public enum StateType
{
    /// <summary>
    /// Local State.
    /// </summary>
    Local = 1,
    
    /// <summary>
    /// Session State.
    /// </summary>
    Session
}
