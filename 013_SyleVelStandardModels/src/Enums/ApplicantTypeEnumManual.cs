/*
 * Wraps applicant type codes as string-backed values and maps each to display text; ApplicantType
 * holds the instances and the lookup, while ApplicantTypeEnum handles string conversion and hands
 * equality and ordering to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public static class ApplicantType
{
	public static string GetDisplay(ApplicantTypeEnum value)
	{
		// A value with no entry leaves returnValue at its default, so the method returns null
		// rather than throwing.
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly ApplicantTypeEnum Uninitialized = string.Empty;
	public static readonly ApplicantTypeEnum PrimaryNamedInsured = "PrimaryNamedInsured";


	private static readonly System.Collections.Generic.Dictionary<ApplicantTypeEnum, string> r_descriptions = new()
	{
		{ PrimaryNamedInsured, "Primary Named Insured" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class ApplicantTypeEnum : EnumString, System.IEquatable<ApplicantTypeEnum>, System.IComparable<ApplicantTypeEnum>
{
	public ApplicantTypeEnum(string value) : base(value)
	{ }

	public static implicit operator ApplicantTypeEnum(string value)
	{ return new ApplicantTypeEnum(value); }

	public static implicit operator string(ApplicantTypeEnum value)
	{ return value?.ToString(); }

	public bool Equals(ApplicantTypeEnum other)
	{ return base.Equals(other); }

	public int CompareTo(ApplicantTypeEnum other)
	{ return base.CompareTo(other); }
}
