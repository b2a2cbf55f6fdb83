/*
 * Result envelope whose value is a single string; the lower-case property names are used as
 * written, so a serializer without a naming policy emits them unchanged.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.GrandCenrtral.SystemTransferObject
{
    /// <summary>
    /// SystemTransferObject GetInstanceID Response
    /// </summary>
    public class GetInstanceIDResponse
    {
        #region Properties
        public bool isSuccessful { get; set; }
        public List<string> messages { get; set; }
        public string value { get; set; }
        #endregion Properties
    }
}
