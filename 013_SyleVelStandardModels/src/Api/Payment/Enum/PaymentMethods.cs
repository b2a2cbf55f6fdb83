/*
 * Payment methods whose Description attributes give display text; D is zero.
 */
using System.ComponentModel;

namespace SyleVel.Standard.Models.Api.Payment.Enum;

public enum PaymentMethods
{
    [Description("Direct Bill")]
    D = 0,
    [Description("Auto Pay - Credit Card")]
    AC = 1,
}
