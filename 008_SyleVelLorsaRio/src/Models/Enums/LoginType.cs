/*
 * Login kinds with fixed numbers, with Authenticated as the zero default.
 */
namespace SyleVel.LorsaRio.Models.Enums;

public enum LoginType
{
    Authenticated = 0,
    QuickPay = 1,
    PaymentOnly = 2
}
