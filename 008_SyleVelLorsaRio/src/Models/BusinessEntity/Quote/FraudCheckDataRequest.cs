/*
 * Pairs a vendor black-box string with a stated IP address for serialization.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class FraudCheckDataRequest
    {
        public string VendorBlackBox { get; set; }
        public string StatedIp { get; set; }
    }
}
