/*
 * Reuses the generic response envelope with BankAccountLockoutStatus as its payload type and adds
 * no members.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.BankAccountLockoutStatus
{
    public class BankAccountLockoutStatusResponse : GenericResponse<BankAccountLockoutStatus>
    {
    }
}
