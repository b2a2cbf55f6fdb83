/*
 * Flags enum where each claim occupies its own bit, so values combine with bitwise OR; for
 * example, Insured | QuickPay is 1 + 2 = 3.
 */
namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;

[Flags]
public enum UserClaim
{
    Insured = 1 << 0,
    QuickPay = 1 << 1,
    SSO = 1 << 2,
    InternalAgent = 1 << 3,
    ExternalAgent = 1 << 4,
    QuickDocs = 1 << 5
}
