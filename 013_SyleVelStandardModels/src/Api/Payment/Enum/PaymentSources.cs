/*
 * Payment sources with explicit values zero to four, so reordering them keeps their numbers.
 */
namespace SyleVel.Standard.Models.Api.Payment.Enum;

public enum PaymentSources
{
    AGENT = 0,
    ECOMM = 1,
    MOBILE = 2,
    SYSTEM = 3,
    EcommPL = 4
}
