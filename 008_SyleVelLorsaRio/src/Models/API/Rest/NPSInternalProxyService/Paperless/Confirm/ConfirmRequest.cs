/*
 * Carries the policy id, agent id, employee number and user name for a paperless confirmation
 * call.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Paperless.Confirm
{
    public class ConfirmRequest
    {
        public int PolicyId { get; set; }
        public int AgentId { get; set; }
        public int EmployeeNumber { get; set; }
        public string UserName { get; set; }
    }
}
