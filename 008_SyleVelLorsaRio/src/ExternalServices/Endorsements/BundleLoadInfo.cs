/*
 * Declares an internal class that has no members or behavior.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    internal class BundleLoadInfo
    {
    }
}
