/*
 * Agent profile with id, name, contact, group, a flat street address, phone, fax, email, partner
 * plan, several flags and a list of typed addresses. Each Address names its kind through a wrapper
 * AddressType class whose Name holds the enum value.
 */
using System.Collections.Generic;
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.AgentProfile.AgentInfo
{
    public class LoadAgentResponse
    {
        public int AgtId { get; set; }
        public string AgtName { get; set; }
        public string AgtContact { get; set; }
        public int AgtGroup { get; set; }
        public string AgtStreetAdr { get; set; }
        public string AgtStreetCity { get; set; }
        public string AgtStreetState { get; set; }
        public string AgtStreetZip { get; set; }
        public string AgtStreetCounty { get; set; }
        public string AgtPhone { get; set; }
        public string AgtFax { get; set; }
        public string AgtEmail { get; set; }
        public string PartnerPlan { get; set; }
        public bool PreFill { get; set; }
        public bool NonServicingAgent { get; set; }
        /// <summary>
        /// No initializer, so the list stays null until assigned.
        /// </summary>
        public List<Address> Addresses { get; set; }
        public bool BlnSyleVelPremier { get; set; }
    }

    public class Address
    {
        public AddressType AddressType { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string County { get; set; }
        public string Zip { get; set; }
    }

    /// <summary>
    /// This class shares its name with Models.Enums.AddressType, so inside this namespace the bare
    /// name AddressType means this class, not the enum.
    /// </summary>
    public class AddressType
    {
        /// <summary>
        /// Qualified with Models.Enums to reach the enum past the same-named class above.
        /// </summary>
        public Models.Enums.AddressType Name { get; set; }
    }
}
