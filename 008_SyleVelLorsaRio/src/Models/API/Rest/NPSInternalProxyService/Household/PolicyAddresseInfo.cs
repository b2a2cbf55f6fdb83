/*
 * Adds an address type string to the shared policy AddressInfo model and keeps every inherited
 * field.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Household
{
    public class PolicyAddresseInfo : AddressInfo
    {
        public string AddressType { get; set; }
    }
}
