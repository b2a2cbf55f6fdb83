/*
 * Card brands; members without values take zero through three in declaration order.
 */
namespace SyleVel.Standard.Models.Api.Enums;

public enum CreditCardType
{
    Visa,
    MasterCard,
    Discover,
    Amex
}
