/*
 * Pairs an Activity text with a FileLink and exposes the activity split into parts.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyDocService.PolicyContracts.GetPolicyRelatedInsertsDocuments
{
    /// <summary>
    /// Get Policy Related Insert Documents Response
    /// </summary>
    public class GetPolicyRelatedInsertsDocumentsResponse
    {
        public string Activity;
        public string FileLink;
        /// <summary>
        /// Recomputed on every read: a null Activity gives an empty array, "A_B" gives ["A", "B"],
        /// and an empty string gives one empty element.
        /// </summary>
        public string[] ActivityLines
        {
            get
            {
                if (Activity == null)
                {
                    return new string[] { };
                }
                return Activity.Split('_');
            }
        }
    }
}
