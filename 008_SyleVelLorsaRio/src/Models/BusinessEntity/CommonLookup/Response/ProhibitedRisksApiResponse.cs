using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response
{
    /// <summary>
    /// Untracked API shape with a flat list. Content starts empty, but Messages starts null.
    /// </summary>
    public class ProhibitedRisksApiResponse : IBaseResponse
    {
        /// <summary> 
        /// Represents whether or not the API call returned without error (whether it returned with payload or not) 
        /// </summary>
        public bool Successful { get; set; }
        /// <summary>
        /// Contains information about the response content
        /// </summary>
        public List<string> Messages { get; set; }
        /// <summary>
        /// Default empty list, so callers can enumerate Content without a null check unless it is
        /// reassigned to null.
        /// </summary>
        public List<ProhibitedRisk> Content { get; set; } = new List<ProhibitedRisk>();
    }
}
