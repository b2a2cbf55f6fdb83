/*
 * Enumerates the lifecycle of a background job; Failed is zero, so an unset or default value reads
 * as Failed.
 */
namespace SyleVel.LorsaRio.Shared.Client.Core.Models;

public enum BackgroundServiceState
{
    Failed = 0,
    Requested = 1,
    Running = 2,
    Complete = 3
}
