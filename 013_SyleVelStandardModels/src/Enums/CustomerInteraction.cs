/*
 * Lists customer interaction channels as string-backed CustomerInteractionEnum values and maps
 * each to a readable label, such as WalkIn to "Walk In"; GetDisplay is the only read path into the
 * private table.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class CustomerInteraction
{
    public static string GetDisplay(CustomerInteractionEnum value)
    {
        // A miss leaves description null, so callers get null rather than an exception for an
        // unknown code.
        _ = r_display.TryGetValue(value, out var description);
        return description;
    }

    [DefaultEnumStringValue]
    public static readonly CustomerInteractionEnum Uninitialized = string.Empty;

    public static readonly CustomerInteractionEnum Internet = nameof(Internet);
    public static readonly CustomerInteractionEnum Local = nameof(Local);
    public static readonly CustomerInteractionEnum National = nameof(National);
    public static readonly CustomerInteractionEnum WalkIn = nameof(WalkIn);

    private static readonly Dictionary<CustomerInteractionEnum, string> r_display = new()
    {
        { Uninitialized, string.Empty },
        { Internet, "E-Commerce" },
        { Local, "Inbound Call - Store" },
        { National, "Inbound Call - National" },
        { WalkIn, "Walk In" },
    };
}

public class CustomerInteractionEnum(string value)
    : EnumString(value), IEquatable<CustomerInteractionEnum>, IComparable<CustomerInteractionEnum>
{
    public static implicit operator CustomerInteractionEnum(string value) => new(value);
    public static implicit operator string(CustomerInteractionEnum value) => value?.ToString();
    public bool Equals(CustomerInteractionEnum other) => base.Equals(other);
    public int CompareTo(CustomerInteractionEnum other) => base.CompareTo(other);
}
