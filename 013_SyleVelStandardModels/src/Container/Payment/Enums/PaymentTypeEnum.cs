/*
 * String-valued enum built on EnumString. Any string converts implicitly into a new instance, and
 * a null instance converts back to a null string. Equals and CompareTo are handed to EnumString.
 */
namespace SyleVel.Standard.Models.Container.Payment.Enums;

public class PaymentTypeEnum(string value) : EnumString(value), IEquatable<PaymentTypeEnum>, IComparable<PaymentTypeEnum>
{
    public static implicit operator PaymentTypeEnum(string value) => new(value);
    public static implicit operator string(PaymentTypeEnum value) => value?.ToString();
    public bool Equals(PaymentTypeEnum other) => base.Equals(other);
    public int CompareTo(PaymentTypeEnum other) => base.CompareTo(other);
}
