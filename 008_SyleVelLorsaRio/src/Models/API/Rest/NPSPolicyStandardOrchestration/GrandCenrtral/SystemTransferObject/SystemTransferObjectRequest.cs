/*
 * Sends name/value data toward destinationSystem, stamped with the generating system, user,
 * version and generationDate. data is not initialized, so it must be assigned before entries are
 * added.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.GrandCenrtral.SystemTransferObject
{
    /// <summary>
    /// SystemTransferObject Request
    /// </summary>
    public class SystemTransferObjectRequest
    {
		#region Properties
		public string destinationSystem { get; set; }
        public DateTime generationDate { get; set; }
        public string generationSystem { get; set; }
        public string user { get; set; }
        public string version { get; set; }
        public List<SystemTransferObjectData> data { get; set; }
        #endregion Properties
    }
}
