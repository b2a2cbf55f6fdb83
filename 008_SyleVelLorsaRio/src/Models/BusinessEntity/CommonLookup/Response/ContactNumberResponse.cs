using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response
{
    /// <summary>
    /// Untracked response. Messages and Content stay null until assigned.
    /// </summary>
    public class ContactNumberResponse : IBaseResponse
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
        /// Returns Servicing telephone number tied to the product(s)
        /// </summary>
        public ContactNumber Content { get; set; }
    }
}
