/*
 * Contract for an asynchronous e-signature check keyed by an integer policy id.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IESignService
    {
        Task CheckEsign(int policyId);
    }
}
