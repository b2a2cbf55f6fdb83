/*
 * Pairs a VIN with a vehicle id and a LienholderSettings flag as one serializable request.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.VendorData
{
    /// <summary>
    /// Represents Vin data request.
    /// </summary>
    [Serializable]
    public class VehicleVinDataRequest
    {
        public string VIN { get; set; }
        public int VehicleID { get; set; }
        public bool LienholderSettings { get; set; }
    }
}
