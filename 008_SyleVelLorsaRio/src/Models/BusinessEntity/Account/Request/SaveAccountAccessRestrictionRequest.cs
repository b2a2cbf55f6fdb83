/*
 * Carries a policy number and the lock state to save for it.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Account.Request
{
    public class SaveAccountAccessRestrictionRequest
    {
        public string PolicyNumber { get; set; }
        public bool IsLocked { get; set; }
    }
}
