/*
 * Named coverage codes held as CoverageCodeEnum values, each built from its string through the
 * implicit conversion. The CoverageCodeEnum type beside them converts back to string, giving null
 * for a null instance, and compares through EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

/// <summary>
/// Coverage codes, which key a vehicle's Coverages.
/// </summary>
public static class CoverageCode
{
    public static readonly CoverageCodeEnum CPRC = "CPRC";
    public static readonly CoverageCodeEnum CLRC = "CLRC";
}

public class CoverageCodeEnum(string value) : EnumString(value), IEquatable<CoverageCodeEnum>, IComparable<CoverageCodeEnum>
{
    public static implicit operator CoverageCodeEnum(string value) => new(value);
    public static implicit operator string(CoverageCodeEnum value) => value?.ToString();
    public bool Equals(CoverageCodeEnum other) => base.Equals(other);
    public int CompareTo(CoverageCodeEnum other) => base.CompareTo(other);
}
