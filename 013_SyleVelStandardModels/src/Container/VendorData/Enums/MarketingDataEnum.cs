/*
 * String-backed enum for marketing data. Each string converts implicitly into a new instance, and
 * null converts back to a null string. Equality and ordering defer to EnumString's own
 * comparisons.
 */
namespace SyleVel.Standard.Models.Container.VendorData.Enums;

public class MarketingDataEnum(string value) : EnumString(value), IEquatable<MarketingDataEnum>, IComparable<MarketingDataEnum>
{
    public static implicit operator MarketingDataEnum(string value) => new(value);
    public static implicit operator string(MarketingDataEnum value) => value?.ToString();
    public bool Equals(MarketingDataEnum other) => base.Equals(other);
    public int CompareTo(MarketingDataEnum other) => base.CompareTo(other);
}
