/*
 * Checks plan codes by policy number, optionally given the policy object too.
 */
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IPlanCodeRestrictionService
    {
        Task<bool> CheckPlanCodes(string policyNumber, IPolicy policy = null);
    }
}
