/*
 * Defines gender codes as single-letter string-backed values plus a table of full labels;
 * GetDisplay turns, for example, Gender.Female, stored as "F", into "Female", and returns null for
 * any other letter.
 */
namespace SyleVel.Standard.Models.Enums;

public static class Gender
{
	public static string GetDisplay(GenderEnum value)
	{
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	public static readonly GenderEnum Female = "F";
	public static readonly GenderEnum Male = "M";
	public static readonly GenderEnum NotSpecified = "X";
	public static readonly GenderEnum Undefined = "U";
	/// <summary>
	/// Uninitialized is declared last but still above r_descriptions, which is what keeps its key
	/// non-null when the table is built.
	/// </summary>
	[DefaultEnumStringValue]
	public static readonly GenderEnum Uninitialized = string.Empty;

	private static readonly System.Collections.Generic.Dictionary<GenderEnum, string> r_descriptions = new()
	{
		{ Female, "Female" },
		{ Male, "Male" },
		{ NotSpecified, "Not Specified" },
		{ Undefined, "Undefined" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class GenderEnum : EnumString, System.IEquatable<GenderEnum>, System.IComparable<GenderEnum>
{
	public GenderEnum(string value) : base(value)
	{ }

	public static implicit operator GenderEnum(string value)
	{ return new GenderEnum(value); }

	public static implicit operator string(GenderEnum value)
	{ return value?.ToString(); }

	public bool Equals(GenderEnum other)
	{ return base.Equals(other); }

	public int CompareTo(GenderEnum other)
	{ return base.CompareTo(other); }
}
