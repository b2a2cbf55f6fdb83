
/*
 * Holds the issuance mode, unique id, endorsement number and employee number used to request an ID
 * card.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.IDCards
{
    public class IDCardRequest
    {
        public string IssuanceMode { get; set; }
        public int UniqueId { get; set; }
        public int EndorsementNumber { get; set; }
        public int EmployeeNumber { get; set; }
    }
}
