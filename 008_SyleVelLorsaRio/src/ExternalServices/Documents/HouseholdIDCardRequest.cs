/*
 * Household ID card request: an issuance mode string plus unique id, endorsement and employee
 * numbers.
 */
namespace SyleVel.LorsaRio.ExternalServices.Documents
{
    public class HouseholdIDCardRequest
    {
        public string IssuanceMode { get; set; }
        public int UniqueId { get; set; }
        public int EndorsementNumber { get; set; }
        public int EmployeeNumber { get; set; }
    }
}
