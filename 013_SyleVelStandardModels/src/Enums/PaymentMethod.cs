/*
 * Defines payment methods as string-backed PaymentMethodEnum values, most of them short codes such
 * as "D" or "PF", with a label table read by GetDisplay.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Enums;

public static class PaymentMethod
{
    public static string GetDisplay(PaymentMethodEnum value)
    {
        // On a miss description stays null; the table has an entry for every field declared here.
        _ = r_descriptions.TryGetValue(value, out var description);
        return description;
    }

    [DefaultEnumStringValue]
    public static readonly PaymentMethodEnum Uninitialized = string.Empty;
    public static readonly PaymentMethodEnum DirectBill = "D";
    public static readonly PaymentMethodEnum CreditCard = "AC";
    public static readonly PaymentMethodEnum Check = "AS";
    public static readonly PaymentMethodEnum PremiumFinance = "PF";
    public static readonly PaymentMethodEnum PayrollDeduction = "PD";
    public static readonly PaymentMethodEnum MortgageeBill = "MB";
    public static readonly PaymentMethodEnum MailIn = "MI";
    public static readonly PaymentMethodEnum Transfer = "T";
    /// <summary>
    /// AgentSweep stores its own name, while AgentSweepPremiumFinance below stores the shortened
    /// "AgentSweepPF", so that code differs from its member name.
    /// </summary>
    public static readonly PaymentMethodEnum AgentSweep = nameof(AgentSweep);

    public static readonly PaymentMethodEnum AgentSweepPremiumFinance = "AgentSweepPF";

    /// <summary>
    /// Tower and the two Account Current methods use two-letter codes; by the labels in the table,
    /// CP is paid in full and CF is premium finance.
    /// </summary>
    public static readonly PaymentMethodEnum Tower = "TW";
    public static readonly PaymentMethodEnum AccountCurrentPaidInFull = "CP";
    public static readonly PaymentMethodEnum AccountCurrentPremiumFinance = "CF";

    /// <summary>
    /// Built after every field above so that no key is null; Uninitialized maps to the word
    /// "Uninitialized", not to an empty label.
    /// </summary>
    private static readonly Dictionary<PaymentMethodEnum, string> r_descriptions = new()
    {
        { DirectBill, "Direct Bill" },
        { Check, "eCheck" },
        { CreditCard, "Credit Card" },
        { PremiumFinance, "Premium Finance" },
        { PayrollDeduction, "Payroll Deduction" },
        { MortgageeBill, "Mortgagee Bill" },
        { MailIn, "Mail-In" },
        { Transfer, nameof(Transfer) },
        { AgentSweep, "Agent Sweep" },
        { AgentSweepPremiumFinance, "Agent Sweep - Premium Finance" },
        { Tower, nameof(Tower) },
        { AccountCurrentPaidInFull, "Account Current - Paid In Full" },
        { AccountCurrentPremiumFinance, "Account Current - Premium Finance" },
        { Uninitialized, nameof(Uninitialized) },
    };
}

public class PaymentMethodEnum(string value)
    : EnumString(value), IEquatable<PaymentMethodEnum>, IComparable<PaymentMethodEnum>
{
    public static implicit operator PaymentMethodEnum(string value) => new(value);
    public static implicit operator string(PaymentMethodEnum value) => value?.ToString();
    public bool Equals(PaymentMethodEnum other) => base.Equals(other);
    public int CompareTo(PaymentMethodEnum other) => base.CompareTo(other);
}
