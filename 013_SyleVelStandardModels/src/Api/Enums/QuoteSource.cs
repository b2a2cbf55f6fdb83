/*
 * Quote origins; StandardQuote is zero, and later members count up from it.
 */
namespace SyleVel.Standard.Models.Api.Enums;

public enum QuoteSource
{
    StandardQuote = 0,
    StandardOnlineBind,
    StandardRVRally,
    StandardSalesChat
}
