/*
 * Names the two distance units used as enum values: miles and kilometers.
 */
namespace Services.Models
{
    public enum DistanceUOM
    {
        Miles,
        Kilometers
    }
}
