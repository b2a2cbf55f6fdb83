/*
 * Defines how a driver relates to the insured as string-backed values, with a table giving each
 * its display label. Here every label matches the stored text, so GetDisplay mainly separates
 * known codes, which return their label, from unknown ones, which return null.
 * DriverRelationshipEnum converts implicitly to and from string and defers equality and ordering
 * to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public static class DriverRelationship
{
	public static string GetDisplay(DriverRelationshipEnum value)
	{
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly DriverRelationshipEnum Uninitialized = string.Empty;
	public static readonly DriverRelationshipEnum BusinessOwner = "Business Owner";
	public static readonly DriverRelationshipEnum Child = "Child";
	public static readonly DriverRelationshipEnum NamedInsured = "Named Insured";
	public static readonly DriverRelationshipEnum Other = "Other";
	public static readonly DriverRelationshipEnum Parent = "Parent";
	public static readonly DriverRelationshipEnum Spouse = "Spouse";
	public static readonly DriverRelationshipEnum Employee = "Employee";


	private static readonly System.Collections.Generic.Dictionary<DriverRelationshipEnum, string> r_descriptions = new()
	{
		{ BusinessOwner, "Business Owner" },
		{ Child, "Child" },
		{ NamedInsured, "Named Insured" },
		{ Other, "Other" },
		{ Parent, "Parent" },
		{ Spouse, "Spouse" },
		{ Employee, "Employee" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class DriverRelationshipEnum : EnumString, System.IEquatable<DriverRelationshipEnum>, System.IComparable<DriverRelationshipEnum>
{
	public DriverRelationshipEnum(string value) : base(value)
	{ }

	/// <summary>
	/// Each conversion creates a new instance, so a lookup with a value built from a string finds
	/// its entry only if the inherited Equals and GetHashCode treat instances with the same text as
	/// equal.
	/// </summary>
	public static implicit operator DriverRelationshipEnum(string value)
	{ return new DriverRelationshipEnum(value); }

	public static implicit operator string(DriverRelationshipEnum value)
	{ return value?.ToString(); }

	public bool Equals(DriverRelationshipEnum other)
	{ return base.Equals(other); }

	public int CompareTo(DriverRelationshipEnum other)
	{ return base.CompareTo(other); }
}
