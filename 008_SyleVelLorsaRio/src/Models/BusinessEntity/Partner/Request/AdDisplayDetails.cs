/*
 * Groups the applicant facts sent with an ad display request: location, insurance, military and
 * home-ownership flags, and driver and vehicle lists, which stay null unless set.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner.Request
{
    public class AdDisplayDetails
    {
        public string ZipCode { get; set; }
        public string State { get; set; }
        public bool CurrentlyInsured { get; set; }
        public bool MilitaryAffiliation { get; set; }
        public bool IsHomeOwner { get; set; }
        public IList<DriverInfo> DriverData { get; set; }
        public IList<VehicleInfo> VehicleData { get; set; }
    }
}
