/*
 * Declares two plain records: a driver with a birth date, an Sr22 flag and a credit rating string,
 * and a vehicle with the id of its primary driver.
 */
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Partner.Request
{
    public class DriverInfo
    {
        public DateTime BirthDate { get; set; }
        public bool Sr22 { get; set; }
        public string CreditRating { get; set; }
    }
    public class VehicleInfo
    {
        public int PrimaryDriverId { get; set; }
    }
}
