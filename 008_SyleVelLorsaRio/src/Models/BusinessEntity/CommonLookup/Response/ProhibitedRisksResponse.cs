using System.Collections.Generic;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response
{
    /// <summary>
    /// Untracked response using the richer ProhibitedRiskRiskInfo collection. Both Content and
    /// Messages start null.
    /// </summary>
    public class ProhibitedRisksResponse : IBaseResponse
    {
        /// <summary> 
        /// Represents whether or not the API call returned without error (whether it returned with payload or not) 
        /// </summary>
        public bool Successful { get; set; }
        /// <summary>
        /// Contains information about the response content
        /// </summary>
        public List<string> Messages { get; set; }
        public ProhibitedRiskCollection Content { get; set; }
    }
}
