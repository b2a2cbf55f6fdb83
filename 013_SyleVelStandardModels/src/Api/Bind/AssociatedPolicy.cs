/*
 * Identifies a policy linked to a bind by its quote number, policy id, number, suffix and product.
 */
namespace SyleVel.Standard.Models.Api.Bind
{
    public class AssociatedPolicy
    {
        public int QuoteNumber { get; set; }
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string PolicySuffix { get; set; }
        public string Product { get; set; }
    }
}
