/*
 * Wraps a list of AdditionalInterest entries as one serializable request body.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class LienholderInfoDataRequest
    {
        public List<AdditionalInterest> AdditionalInterests { get; set; }
    }
}
