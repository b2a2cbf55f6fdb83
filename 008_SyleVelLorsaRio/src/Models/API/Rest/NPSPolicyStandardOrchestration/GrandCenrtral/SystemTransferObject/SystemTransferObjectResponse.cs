/*
 * Result envelope carrying the user, a success flag, messages and a SystemTransferObject whose
 * data list starts empty when constructed.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.GrandCenrtral.SystemTransferObject
{
    /// <summary>
    /// SystemTransferObject Response
    /// </summary>
    public class SystemTransferObjectResponse
    {
		#region Properties
        public string user { get; set; }
        public bool isSuccessful { get; set; }
        public List<string> messages { get; set; }
        public SystemTransferObject value { get; set; }
        #endregion Properties
	}
}
