/*
 * Response giving an RV classification and its type details.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVClassificationApiResponse
    {
        public string Classification { get; set; }
        /// <summary>
        /// Starts empty, so a response with no details still has a list.
        /// </summary>
        public IList<RVTypeDetail> RvTypeDetails { get; set; } = new List<RVTypeDetail>();
    }
}
