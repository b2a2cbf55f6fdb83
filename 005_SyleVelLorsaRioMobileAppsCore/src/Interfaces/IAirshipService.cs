/*
 * Defines a one-method contract that configures services from a supplied policy.
 */
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces;

public interface IAirshipService
{
    /// <summary>
    /// Returns nothing, so callers get no status back.
    /// </summary>
    void ConfigureAirShipServices(IPolicy policy);
}
