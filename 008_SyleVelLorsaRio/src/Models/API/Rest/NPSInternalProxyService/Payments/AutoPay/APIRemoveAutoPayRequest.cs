/*
 * Requests removing auto-pay from an account holder's primary policy as of an effective date. It
 * carries employee, agent, user and login identity, including a LoginInformation object.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.AutoPay
{
    public class APIRemoveAutoPayRequest
    {
        public int AccountHolderId { get; set; }
        public int PrimaryPolicyId { get; set; }
        public int EmployeeNumber { get; set; }
        public int AgentId { get; set; }
        public DateTime EffectiveDate { get; set; }
        public string UserName { get; set; }
        public string LoginType { get; set; } 
        public LoginInformation LoginInformation { get; set; }
    }
}
