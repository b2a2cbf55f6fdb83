/*
 * Identifies a policy by its id and number, with its product.
 */
namespace SyleVel.Standard.Models.Api.Policy
{
    public class SnapshotDetails
    {
        public int PolicyId { get; set; }

        public string PolicyNumber { get; set; }

        public string Product { get; set; }
    }
}
