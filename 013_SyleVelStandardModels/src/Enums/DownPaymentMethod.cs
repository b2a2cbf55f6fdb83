/*
 * Defines down payment methods as string-backed DownPaymentMethodEnum values, some stored as short
 * codes and some as the member name, and maps each to a display label read by GetDisplay.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class DownPaymentMethod
{
    public static string GetDisplay(DownPaymentMethodEnum value)
    {
        _ = r_descriptions.TryGetValue(value, out var description);
        return description;
    }

    [DefaultEnumStringValue]
    public static readonly DownPaymentMethodEnum Uninitialized = string.Empty;
    /// <summary>
    /// "D", "AS" and "AC" are the same strings that PaymentMethod stores for its DirectBill, Check
    /// and CreditCard fields.
    /// </summary>
    public static readonly DownPaymentMethodEnum Debit = "D";
    public static readonly DownPaymentMethodEnum Check = "AS";
    public static readonly DownPaymentMethodEnum CreditCard = "AC";
    public static readonly DownPaymentMethodEnum Override = nameof(Override);
    public static readonly DownPaymentMethodEnum Cash = nameof(Cash);
    public static readonly DownPaymentMethodEnum AgentSweep = nameof(AgentSweep);
    public static readonly DownPaymentMethodEnum MailIn = "MI";
    public static readonly DownPaymentMethodEnum Transfer = "T";
    /// <summary>
    /// MailIn2 and Transfer2 carry distinct codes, so they are separate keys, yet the table gives
    /// them the same labels as MailIn and Transfer, and GetDisplay cannot tell the pairs apart.
    /// </summary>
    public static readonly DownPaymentMethodEnum MailIn2 = "MI2";
    public static readonly DownPaymentMethodEnum Transfer2 = "T2";

    /// <summary>
    /// Keys must be distinct under EnumString equality, because the collection initializer calls
    /// Add and a repeated key would throw during static initialization.
    /// </summary>
    private static readonly Dictionary<DownPaymentMethodEnum, string> r_descriptions = new()
    {
        { Debit, nameof(Debit) },
        { Check, "eCheck" },
        { CreditCard, "Credit Card" },
        { Override, nameof(Override) },
        { Cash, nameof(Cash) },
        { AgentSweep, "Agent Sweep" },
        { MailIn, "Mail-In" },
        { Transfer, nameof(Transfer) },
        { MailIn2, "Mail-In" },
        { Transfer2, nameof(Transfer) },
        { Uninitialized, nameof(Uninitialized) },
    };
}

public class DownPaymentMethodEnum(string value)
    : EnumString(value), IEquatable<DownPaymentMethodEnum>, IComparable<DownPaymentMethodEnum>
{
    public static implicit operator DownPaymentMethodEnum(string value) => new(value);
    public static implicit operator string(DownPaymentMethodEnum value) => value?.ToString();
    public bool Equals(DownPaymentMethodEnum other) => base.Equals(other);
    public int CompareTo(DownPaymentMethodEnum other) => base.CompareTo(other);
}
