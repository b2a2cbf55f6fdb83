/*
 * Mutable holder for the parts that identify a policy. Its properties are virtual, so derived
 * types can override them.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.AS400ProxyService
{
    public class PolicyDetails
    {
        public virtual string PolicyType { get; set; }
        public virtual string CompanyNumber { get; set; }
        public virtual string PolicyPrefix { get; set; }
        public virtual string PolicySequenceNumber { get; set; }
    }
}
