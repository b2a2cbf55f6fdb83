/*
 * Carries the policy, agent, employee and user identity for paperless enrollment, plus a
 * LoginInformation object.
 */
using SyleVel.LorsaRio.ExternalServices.Endorsements;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Paperless.Enroll
{
    public class EnrollRequest
    {
        public int PolicyId { get; set; }
        public int AgentId { get; set; }
        public int EmployeeNumber { get; set; }
        public string UserName { get; set; }

        public LoginInformation LoginInformation { get; set; }
    }
}
