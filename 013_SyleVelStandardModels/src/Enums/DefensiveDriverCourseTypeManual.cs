/*
 * Defines defensive driver course types as string-backed values plus a label table read by
 * GetDisplay; the wrapper class converts implicitly to and from string and defers equality and
 * ordering to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public static class DefensiveDriverCourseType
{
	public static string GetDisplay(DefensiveDriverCourseTypeEnum value)
	{
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	/// <summary>
	/// Unlike most of these sets, the uninitialized value here carries the text "-1" rather than an
	/// empty string, so a check against string.Empty does not detect it.
	/// </summary>
	[DefaultEnumStringValue]
	public static readonly DefensiveDriverCourseTypeEnum Uninitialized = "-1";
	public static readonly DefensiveDriverCourseTypeEnum Basic = "Basic";
	public static readonly DefensiveDriverCourseTypeEnum Advanced = "Advanced";


	private static readonly System.Collections.Generic.Dictionary<DefensiveDriverCourseTypeEnum, string> r_descriptions = new()
	{
		{ Basic, "Basic" },
		{ Advanced, "Advanced" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class DefensiveDriverCourseTypeEnum : EnumString, System.IEquatable<DefensiveDriverCourseTypeEnum>, System.IComparable<DefensiveDriverCourseTypeEnum>
{
	public DefensiveDriverCourseTypeEnum(string value) : base(value)
	{ }

	public static implicit operator DefensiveDriverCourseTypeEnum(string value)
	{ return new DefensiveDriverCourseTypeEnum(value); }

	public static implicit operator string(DefensiveDriverCourseTypeEnum value)
	{ return value?.ToString(); }

	public bool Equals(DefensiveDriverCourseTypeEnum other)
	{ return base.Equals(other); }

	public int CompareTo(DefensiveDriverCourseTypeEnum other)
	{ return base.CompareTo(other); }
}
