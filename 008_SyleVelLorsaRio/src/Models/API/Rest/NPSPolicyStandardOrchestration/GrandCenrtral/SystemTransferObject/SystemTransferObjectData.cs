/*
 * One name/value pair, both strings, used as the entries of a system transfer object's data list.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.GrandCenrtral.SystemTransferObject
{
    /// <summary>
    /// SystemTransferObject Data
    /// </summary>
    public class SystemTransferObjectData
    {
		#region Properties

        public string name { get; set; }
        public string value { get; set; }

        #endregion Properties
	}
}
