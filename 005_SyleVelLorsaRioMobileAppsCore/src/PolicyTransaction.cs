/*
 * Kinds of policy transaction; None is 0, so it is the default value.
 */
namespace SyleVel.LorsaRio.MobileApps.Core
{
    public enum PolicyTransaction
    {
        None = 0,
        New = 1,
        Endorsement = 2,
        Renewal = 3
    }
}
