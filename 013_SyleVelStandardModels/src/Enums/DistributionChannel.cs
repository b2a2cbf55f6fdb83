/*
 * Defines distribution channels as string-backed DistributionChannelEnum values; unlike the other
 * holders in these files it keeps no label table and no GetDisplay method.
 */
using System;

namespace SyleVel.Standard.Models.Enums;

public static class DistributionChannel
{
    public static readonly DistributionChannelEnum Agency = nameof(Agency);
    public static readonly DistributionChannelEnum Direct = nameof(Direct);
    public static readonly DistributionChannelEnum Internet = nameof(Internet);

    [DefaultEnumStringValue]
    public static readonly DistributionChannelEnum NULL = string.Empty;
}

public class DistributionChannelEnum(string value)
    : EnumString(value), IEquatable<DistributionChannelEnum>, IComparable<DistributionChannelEnum>
{
    public static implicit operator DistributionChannelEnum(string value) => new(value);
    public static implicit operator string(DistributionChannelEnum value) => value?.ToString();
    public bool Equals(DistributionChannelEnum other) => base.Equals(other);
    public int CompareTo(DistributionChannelEnum other) => base.CompareTo(other);
}
