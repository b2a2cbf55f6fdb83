/*
 * Picks categories (value 0) or descriptions (value 1) for a violation lookup.
 */
namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
    public enum ViolationLookupType
    {
        Categories,
        Descriptions
    }
}
