/*
 * Criteria for looking up insert documents tied to a policy, such as product, state, firm and
 * bound date. Members are public fields, not properties, so whether they serialize depends on the
 * serializer's field handling.
 */
using System;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyDocService.PolicyContracts.GetPolicyRelatedInsertsDocuments
{
    /// <summary>
    /// Get Policy Related Insert Documents Request
    /// </summary>
    public class GetPolicyRelatedInsertsDocumentsRequest
    {
        public string Product;
        public string State;
        public int FirmID;
        public DateTime PolicyBoundDate;
        public string ProductVersion;
        public string OptionalSpecialIndicator;
        public string SubProduct;
    }
}
