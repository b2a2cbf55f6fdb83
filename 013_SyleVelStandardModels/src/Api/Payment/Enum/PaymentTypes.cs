/*
 * Payment types with explicit values; CreditCard is zero and so is the default.
 */
namespace SyleVel.Standard.Models.Api.Payment.Enum;

public enum PaymentTypes
{
    CreditCard = 0,
    ECheck = 1,
    AgentSweep = 2,
}
