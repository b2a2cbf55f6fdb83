/*
 * One beneficiary: a nullable allocation percent, an integer id, a person id string and the
 * relationship to the account holder.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class Beneficiary
    {
        public decimal? AllocationPercent { get; set; }
        public int Id { get; set; }
        public string PersonId { get; set; }
        public string RelationshipToAccountHolder { get; set; }
    }
}
