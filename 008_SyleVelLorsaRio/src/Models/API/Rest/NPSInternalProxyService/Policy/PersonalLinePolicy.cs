/*
 * Aggregates one personal-line policy: core details, sub-data and current endorsement. It then
 * holds lists of vehicles, drivers, garaging addresses, phones, additional interests and ancillary
 * products, plus coverages and policy-level discounts. Every list starts null, so code must check
 * before enumerating.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy
{
    public class PersonalLinePolicy
    {
        public CorePolicyDetails CorePolicy { get; set; }
        public SubDataInfo Subdata { get; set; }
        public EndorsementHistoryInfo CurrentEndorsement { get; set; }
        public List<VehicleInfo> Vehicles { get; set; }
        public List<DriverInfo> Drivers { get; set; }
        public List<AddressInfo> GaragingAddresses { get; set; }
        public List<PhoneNumberInfo> PhoneNumbers { get; set; }
        public List<AdditionalInterestsInfo> AdditionalInterests { get; set; }
        public List<AncillaryProduct> AncillaryProducts { get; set; }
        public Coverages Coverages { get; set; }
        public List<Discount> PolicyDiscounts { get; set; }
    }
}
