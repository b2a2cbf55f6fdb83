/*
 * Reports whether a bank account is locked and how many declines it has.
 */
namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.BankAccountLockoutStatus
{
    public class BankAccountLockoutStatus
    {
        public bool IsLocked { get; set; }
        public int NumberOfDeclines { get; set; }
    }
}
