/*
 * Defines incident status values as string-backed instances and a table giving each a label
 * identical to its stored text, except Uninitialized, whose stored text is empty and whose label
 * is "Uninitialized".
 */
namespace SyleVel.Standard.Models.Enums;

public static class IncidentStatus
{
	public static string GetDisplay(IncidentStatusEnum value)
	{
		// The lookup therefore tells a recognised status from unrecognised text: recognised ones
		// come back as their label, anything else as null.
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly IncidentStatusEnum Uninitialized = string.Empty;
	public static readonly IncidentStatusEnum Active = "Active";
	public static readonly IncidentStatusEnum Reconciled = "Reconciled";
	public static readonly IncidentStatusEnum Disputed = "Disputed";
	public static readonly IncidentStatusEnum Waived = "Waived";
	public static readonly IncidentStatusEnum Omit = "Omit";
	public static readonly IncidentStatusEnum Dismissed = "Dismissed";
	public static readonly IncidentStatusEnum Pending = "Pending";
	public static readonly IncidentStatusEnum Forgiven = "Forgiven";

	/// <summary>
	/// Built after the fields so its keys are already assigned; a duplicate key would make Add
	/// throw during type initialization.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<IncidentStatusEnum, string> r_descriptions = new()
	{
		{ Active, "Active" },
		{ Reconciled, "Reconciled" },
		{ Disputed, "Disputed" },
		{ Waived, "Waived" },
		{ Omit, "Omit" },
		{ Dismissed, "Dismissed" },
		{ Pending, "Pending" },
		{ Forgiven, "Forgiven" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class IncidentStatusEnum : EnumString, System.IEquatable<IncidentStatusEnum>, System.IComparable<IncidentStatusEnum>
{
	public IncidentStatusEnum(string value) : base(value)
	{ }

	public static implicit operator IncidentStatusEnum(string value)
	{ return new IncidentStatusEnum(value); }

	/// <summary>
	/// A null instance converts to a null string.
	/// </summary>
	public static implicit operator string(IncidentStatusEnum value)
	{ return value?.ToString(); }

	public bool Equals(IncidentStatusEnum other)
	{ return base.Equals(other); }

	public int CompareTo(IncidentStatusEnum other)
	{ return base.CompareTo(other); }
}
