/*
 * Sets a new email for a policy keyed by string PolicyNumber, not an int id.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSPolicyStandardOrchestration.Policy.UpdateEmailAddress
{
    /// <summary>
    /// UpdateEmailAddress Request
    /// </summary>
    public class UpdateEmailAddressRequest
    {
        public string EmailAddress { get; set; }
        public string PolicyNumber { get; set; }
    }
}
