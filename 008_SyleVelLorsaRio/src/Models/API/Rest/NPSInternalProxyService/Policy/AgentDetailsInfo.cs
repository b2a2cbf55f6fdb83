/*
 * Carries an agent's id, name, email, fax and phone numbers, and mailing address. The id and the
 * non-servicing flag are nullable, so an absent value reads null rather than 0 or false.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AgentDetailsInfo
    {
        public int? AgentId { get; set; }
        public string AgentName { get; set; }
        public string AgentEmailAddress { get; set; }
        public string AgentFaxNumber { get; set; }
        public string AgentPhoneNumber { get; set; }
        public bool? IsNonServicingAgent { get; set; }
        public AddressInfo AgentAddress { get; set; }
    }
}
