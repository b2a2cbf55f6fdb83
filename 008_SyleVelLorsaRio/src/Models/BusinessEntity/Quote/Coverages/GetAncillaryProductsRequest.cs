/*
 * Carries the isPIF and IsTermLifeDenied flags for an ancillary products request.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class GetAncillaryProductsRequest
    {
        public bool isPIF { get; set; }

        public bool IsTermLifeDenied { get; set; }
    }
}
