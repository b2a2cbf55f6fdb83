/*
 * Holds an agent's name, phone number, numeric id and a typed policy address as one plain data
 * object.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class AgentDetailsInfo
    {
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public PolicyAddresseInfo Address { get; set; }
        public int AgentId { get; set; }
    }
}
