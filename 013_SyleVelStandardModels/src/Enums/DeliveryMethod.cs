/*
 * Defines delivery methods as string-backed DeliveryMethodEnum values with display labels looked
 * up by GetDisplay.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class DeliveryMethod
{
    public static string GetDisplay(DeliveryMethodEnum value)
    {
        _ = r_descriptions.TryGetValue(value, out var description);
        return description;
    }

    [DefaultEnumStringValue]
    public static readonly DeliveryMethodEnum Uninitialized = string.Empty;
    public static readonly DeliveryMethodEnum USPS = nameof(USPS);
    public static readonly DeliveryMethodEnum EMAIL = nameof(EMAIL);

    private static readonly Dictionary<DeliveryMethodEnum, string> r_descriptions = new()
    {
        { USPS, nameof(USPS) },
        { EMAIL, "EMail" },
        { Uninitialized, nameof(Uninitialized) },
    };
}

public class DeliveryMethodEnum(string value)
    : EnumString(value), IEquatable<DeliveryMethodEnum>, IComparable<DeliveryMethodEnum>
{
    /// <summary>
    /// Lets a raw string such as "USPS" be used wherever a DeliveryMethodEnum is expected; the
    /// field initializers above rely on it.
    /// </summary>
    public static implicit operator DeliveryMethodEnum(string value) => new(value);
    public static implicit operator string(DeliveryMethodEnum value) => value?.ToString();
    public bool Equals(DeliveryMethodEnum other) => base.Equals(other);
    public int CompareTo(DeliveryMethodEnum other) => base.CompareTo(other);
}
