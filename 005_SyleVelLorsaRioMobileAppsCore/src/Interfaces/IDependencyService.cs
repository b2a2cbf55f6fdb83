/*
 * Resolves a service by type; T must be a reference type.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IDependencyService
    {
        T Get<T>() where T : class;
    }
}
