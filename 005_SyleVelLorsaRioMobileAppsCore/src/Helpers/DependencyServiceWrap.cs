/*
 * Passes typed lookups through to the static DependencyService, so callers only depend on an
 * interface.
 */
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

public class DependencyServiceWrap : IDependencyService
{
    public T Get<T>() where T : class
    {
        return DependencyService.Get<T>();
    }
}
