/*
 * Describes one term of a policy (its id, dates and PolicyTerm value) as a plain class without
 * change notification; FromBusinessEntity builds one per term.
 */
using System;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms
{
    /// <summary>
    /// Policy Terms Model
    /// </summary>
    public class PolicyTermModel
    {
        public int PolicyId { get; set; }
        public string PolicyNumber { get; set; }
        public string Product { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public PolicyTerm PolicyTerm { get; set; }
        /// <summary>
        /// The policy number comes from the caller rather than the entity, so every term built for
        /// one request carries the same number. Product is not assigned here and stays null.
        /// </summary>
        public static PolicyTermModel FromBusinessEntity(PolicyTermInfo entity, string policyNumber)
        {
            return new PolicyTermModel()
            {
                PolicyNumber = policyNumber,
                PolicyId = entity.PolicyId,
                EffectiveDate = entity.EffectiveDate,
                ExpirationDate = entity.ExpirationDate,
                PolicyTerm = entity.PolicyTerm
            };
        }
    }
}
