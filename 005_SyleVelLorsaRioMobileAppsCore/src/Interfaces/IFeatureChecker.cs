/*
 * Asks asynchronously whether a feature, named by a string, is enabled.
 */
using SyleVel.LorsaRio.MobileApps.Core.Enums;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IFeatureChecker
    {
        Task<bool> IsEnabledAsync(string featureName);
    }
}
