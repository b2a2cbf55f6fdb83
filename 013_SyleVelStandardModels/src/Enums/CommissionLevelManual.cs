/*
 * Defines the commission level codes, each a CommissionLevelEnum built from a string by the
 * implicit conversion, and a table from each code to the label GetDisplay returns.
 * CommissionLevelEnum adds no state of its own; equality and comparison go to EnumString, and the
 * dictionary lookup relies on them.
 */
namespace SyleVel.Standard.Models.Enums;

public static class CommissionLevel
{
	public static string GetDisplay(CommissionLevelEnum value)
	{
		// Unknown codes return null; for example GetDisplay(CommissionLevel.ConsumerInternet)
		// yields "Consumer Internet".
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly CommissionLevelEnum Uninitialized = string.Empty;
	public static readonly CommissionLevelEnum Choice = "Choice";
	public static readonly CommissionLevelEnum Plus = "Plus";
	public static readonly CommissionLevelEnum Regular = "Regular";
	public static readonly CommissionLevelEnum Select = "Select";
	public static readonly CommissionLevelEnum ConsumerCallCenter = "ConsumerCallCenter";
	public static readonly CommissionLevelEnum ConsumerInternet = "ConsumerInternet";
	public static readonly CommissionLevelEnum Premier = "Premier";

	/// <summary>
	/// Static initializers run in declaration order, so this table must stay below the fields;
	/// moved above them, its keys would still be null and the Add calls would throw during type
	/// initialization.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<CommissionLevelEnum, string> r_descriptions = new()
	{
		{ Choice, "Choice" },
		{ Plus, "Plus" },
		{ Regular, "Regular" },
		{ Select, "Select" },
		{ ConsumerCallCenter, "Consumer Call Center" },
		{ ConsumerInternet, "Consumer Internet" },
		{ Premier, "Premier" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class CommissionLevelEnum : EnumString, System.IEquatable<CommissionLevelEnum>, System.IComparable<CommissionLevelEnum>
{
	public CommissionLevelEnum(string value) : base(value)
	{ }

	public static implicit operator CommissionLevelEnum(string value)
	{ return new CommissionLevelEnum(value); }

	public static implicit operator string(CommissionLevelEnum value)
	{ return value?.ToString(); }

	public bool Equals(CommissionLevelEnum other)
	{ return base.Equals(other); }

	public int CompareTo(CommissionLevelEnum other)
	{ return base.CompareTo(other); }
}
