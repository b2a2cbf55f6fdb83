/*
 * Describes one additional interest on a policy by number, name and type, with its address and the
 * unit it attaches to. Number fields read 0 when unset.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class AdditionalInterestsInfo
    {
        public int AdditionalInterestNumber { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public AddressInfo Address { get; set; }
        public int UnitNumber { get; set; }
        public string UnitType { get; set; }
    }
}
