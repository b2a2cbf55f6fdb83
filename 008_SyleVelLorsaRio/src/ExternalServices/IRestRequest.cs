/*
 * Declares the single validity check that every REST request object exposes.
 */
namespace SyleVel.LorsaRio.ExternalServices
{
    public interface IRestRequest
    {
        bool IsValid { get; }
    }
}
