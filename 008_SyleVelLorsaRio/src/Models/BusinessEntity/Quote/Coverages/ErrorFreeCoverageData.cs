/*
 * Gives a coverage field's valid limits as string pairs for one vehicle, identified by field name
 * and coverage code.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class ErrorFreeCoverageData
    {
        public string FieldName { get; set; }

        public string CovCode { get; set; }

        public int VehicleNumber { get; set; }

        public List<KeyValuePair<string, string>> AvailableLimits { get; set; }
    }
}
