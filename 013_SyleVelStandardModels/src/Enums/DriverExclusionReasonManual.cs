/*
 * Defines the reasons a driver can be excluded as string-backed values and maps each to a longer
 * display label through GetDisplay; the wrapper type only converts to and from string and defers
 * equality and ordering to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public static class DriverExclusionReason
{
	public static string GetDisplay(DriverExclusionReasonEnum value)
	{
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly DriverExclusionReasonEnum Uninitialized = string.Empty;
	public static readonly DriverExclusionReasonEnum OtherInsurance = "Other Insurance";
	/// <summary>
	/// The stored text is the short form "Surrendered DL" and differs from the label GetDisplay
	/// returns, so the label cannot be turned back into this value through the string conversion.
	/// </summary>
	public static readonly DriverExclusionReasonEnum SurrenderedDriverLicense = "Surrendered DL";


	private static readonly System.Collections.Generic.Dictionary<DriverExclusionReasonEnum, string> r_descriptions = new()
	{
		{ OtherInsurance, "Excluded - With Other Insurance" },
		{ SurrenderedDriverLicense, "Excluded - Surrenedered DL" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class DriverExclusionReasonEnum : EnumString, System.IEquatable<DriverExclusionReasonEnum>, System.IComparable<DriverExclusionReasonEnum>
{
	public DriverExclusionReasonEnum(string value) : base(value)
	{ }

	public static implicit operator DriverExclusionReasonEnum(string value)
	{ return new DriverExclusionReasonEnum(value); }

	public static implicit operator string(DriverExclusionReasonEnum value)
	{ return value?.ToString(); }

	public bool Equals(DriverExclusionReasonEnum other)
	{ return base.Equals(other); }

	public int CompareTo(DriverExclusionReasonEnum other)
	{ return base.CompareTo(other); }
}
