/*
 * Exposes a policy id and quote number through get-only integer properties.
 */
namespace SyleVel.Models.Policy
{
    public interface IPolicyLogItem
    {
        int PolicyId { get; }
        int QuoteNumber { get; }
    }
}
