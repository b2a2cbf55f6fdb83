using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetPolicyInfoByPolicyID
{
    /// <summary>
    /// Term is a value-type enum, so an unset Term takes the enum's default member.
    /// </summary>
    public class GetPolicyInfoByPolicyIDRequest
    {
        /// <summary>
        /// Policy number provided by the client or created by the policy system.
        /// </summary>
        public string PolicyNumber { get; set; }

        /// <summary>
        /// Policy term
        /// </summary>
        public PolicyTerm Term { get; set; }

    }
}
