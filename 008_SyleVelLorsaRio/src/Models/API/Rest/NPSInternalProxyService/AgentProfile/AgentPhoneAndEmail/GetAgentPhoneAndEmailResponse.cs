/*
 * Agent id with that agent's single phone number and email strings.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentPhoneAndEmail
{
    public class GetAgentPhoneAndEmailResponse
    {
        public int AgentID { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }
}
