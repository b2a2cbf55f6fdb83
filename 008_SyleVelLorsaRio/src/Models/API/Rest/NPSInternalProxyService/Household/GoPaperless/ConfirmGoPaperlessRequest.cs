/*
 * Groups the employee number, item type, policy id and update status sent to confirm a paperless
 * change.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household.GoPaperless
{
    public class ConfirmGoPaperlessRequest
    {
        public int EmployeeNumber { get; set; }
        public string ItemType { get; set; }
        public int PolicyId { get; set; }
        public string UpdateStatus { get; set; }
    }
}
