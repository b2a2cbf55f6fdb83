/*
 * Wraps a restriction check in the success flag plus a Messages list and a separate Errors list,
 * both nullable.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.HasMoratoriumRestrictions
{
    public class HasMoratoriumRestrictionsResponse
    {
        #region  Public Properties
        public bool IsSuccessful { get; set; }
        public List<string>? Messages { get; set; }
        public List<string>? Errors { get; set; }
        public MoratoriumRestrictions? Value { get; set; }
        #endregion Public Properties
    }

    /// <summary>
    /// Pairs the restriction flag with a vehicle count that is 0 when unset.
    /// </summary>
    public class MoratoriumRestrictions 
    {
        public bool HasMoratoriumRestrictions { get; set; }
        public int NumberOfVehiclesWithCompCoverage { get; set; }
    }
}
