/*
 * Defines the sources an incident record can come from as string-backed values, mapped to display
 * labels that mostly repeat the stored text. IncidentSourceEnum converts implicitly to and from
 * string and hands equality and ordering to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public static class IncidentSource
{
	public static string GetDisplay(IncidentSourceEnum value)
	{
		// Only SysGen and AplusDetail differ from their stored text: SysGen displays as "System
		// Generated" and AplusDetail as "Aplus Detail"; an unlisted source returns null.
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly IncidentSourceEnum Uninitialized = string.Empty;
	public static readonly IncidentSourceEnum Customer = "Customer";
	public static readonly IncidentSourceEnum MVR = "MVR";
	public static readonly IncidentSourceEnum CLUE = "CLUE";
	public static readonly IncidentSourceEnum EPIC = "EPIC";
	public static readonly IncidentSourceEnum GPLUS = "GPLUS";
	public static readonly IncidentSourceEnum SysGen = "SysGen";
	public static readonly IncidentSourceEnum AplusDetail = "AplusDetail";
	public static readonly IncidentSourceEnum DHI = "DHI";

	private static readonly System.Collections.Generic.Dictionary<IncidentSourceEnum, string> r_descriptions = new()
	{
		{ Customer, "Customer" },
		{ MVR, "MVR" },
		{ CLUE, "CLUE" },
		{ EPIC, "EPIC" },
		{ GPLUS, "GPLUS" },
		{ SysGen, "System Generated" },
		{ AplusDetail, "Aplus Detail" },
		{ DHI, "DHI" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class IncidentSourceEnum : EnumString, System.IEquatable<IncidentSourceEnum>, System.IComparable<IncidentSourceEnum>
{
	public IncidentSourceEnum(string value) : base(value)
	{ }

	/// <summary>
	/// Any string converts, so unlisted text yields an instance that GetDisplay cannot label.
	/// </summary>
	public static implicit operator IncidentSourceEnum(string value)
	{ return new IncidentSourceEnum(value); }

	public static implicit operator string(IncidentSourceEnum value)
	{ return value?.ToString(); }

	public bool Equals(IncidentSourceEnum other)
	{ return base.Equals(other); }

	public int CompareTo(IncidentSourceEnum other)
	{ return base.CompareTo(other); }
}
