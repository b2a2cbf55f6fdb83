/*
 * Payment plan kinds; FullPay is zero and so the default, and Installment is one.
 */
namespace SyleVel.Standard.Models.Enums;

public enum PaymentType
{
    FullPay,
    Installment
}
