/*
 * String-backed enum for prefill status. Each string converts implicitly into a new instance, and
 * null converts back to a null string. Equality and ordering defer to EnumString's own
 * comparisons.
 */
namespace SyleVel.Standard.Models.Container.VendorData.Enums;

public class PrefillStatusEnum(string value) : EnumString(value), IEquatable<PrefillStatusEnum>, IComparable<PrefillStatusEnum>
{
    public static implicit operator PrefillStatusEnum(string value) => new(value);
    public static implicit operator string(PrefillStatusEnum value) => value?.ToString();
    public bool Equals(PrefillStatusEnum other) => base.Equals(other);
    public int CompareTo(PrefillStatusEnum other) => base.CompareTo(other);
}
