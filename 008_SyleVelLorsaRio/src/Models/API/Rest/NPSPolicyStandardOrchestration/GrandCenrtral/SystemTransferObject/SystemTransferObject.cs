/*
 * Wraps a list of name/value pairs; data starts empty, unlike the request's data list, which
 * starts null.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.GrandCenrtral.SystemTransferObject
{
    /// <summary>
    /// SystemTransfer Object
    /// </summary>
    public class SystemTransferObject
    {
        public List<SystemTransferObjectData> data { get; set; } = new List<SystemTransferObjectData>();
    }
}
