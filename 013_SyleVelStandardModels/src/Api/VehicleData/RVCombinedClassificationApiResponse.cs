/*
 * Response giving a classification and its combined type-classification details.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.VehicleData
{
    public class RVCombinedClassificationApiResponse
    {
        public string Classification { get; set; }
        /// <summary>
        /// Initialized empty, so the list is not null by default.
        /// </summary>
        public IList<RVTypeClassificationDetail> RVTypeClassificationDetails { get; set; } = new List<RVTypeClassificationDetail>();
    }
}
