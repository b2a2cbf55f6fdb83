/*
 * Holds a policy's type, company number, prefix and sequence number as strings; all are virtual so
 * a subclass can override them.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Response
{
    public class PolicyInfo
    {
        public virtual string PolicyType { get; set; }
        public virtual string CompanyNumber { get; set; }
        public virtual string PolicyPrefix { get; set; }
        public virtual string PolicySequenceNumber { get; set; }
    }
}
