/*
 * Defines driver status codes as string-backed values and a table of their display labels, which
 * here repeat the stored text. Unlike the sibling sets, there is no Uninitialized field: the
 * DefaultEnumStringValue attribute sits on OwnerDriver, and the table has no entry for an empty
 * string. DriverStatusEnum converts implicitly to and from string and leaves equality and ordering
 * to EnumString.
 */
namespace SyleVel.Standard.Models.Enums;

public static class DriverStatus
{
	public static string GetDisplay(DriverStatusEnum value)
	{
		// Because no empty-string entry exists, a value built from string.Empty returns null here,
		// not a label such as "Uninitialized".
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly DriverStatusEnum OwnerDriver = "Owner Driver";
	public static readonly DriverStatusEnum Employee = "Employee";
	public static readonly DriverStatusEnum NonDriver = "Non Driver";
	public static readonly DriverStatusEnum OccasionalDriver = "Occasional Driver";
	public static readonly DriverStatusEnum RatedDriver = "Rated Driver";
	public static readonly DriverStatusEnum ListedDriver = "Listed Driver";
	public static readonly DriverStatusEnum TitlePurposesOnly = "Title Purposes Only";
	public static readonly DriverStatusEnum RelativeNonDriver = "Relative Non Driver";
	public static readonly DriverStatusEnum OtherInsurance = "Other Insurance";
	public static readonly DriverStatusEnum RelativeDriver = "Relative Driver";
	public static readonly DriverStatusEnum ExcludedDriver = "Excluded Driver";
	public static readonly DriverStatusEnum OwnerNonDriver = "Owner Non Driver";
	public static readonly DriverStatusEnum NeverLicensed = "Never Licensed";
	public static readonly DriverStatusEnum DoesNotDrive = "Does Not Drive";
	public static readonly DriverStatusEnum EmployeeNonDriver = "Employee Non Driver";
	public static readonly DriverStatusEnum DeployedMilitary = "Deployed Military";
	public static readonly DriverStatusEnum OwnerExcluded = "Owner Excluded";
	public static readonly DriverStatusEnum EmployeeExcluded = "Employee Excluded";
	public static readonly DriverStatusEnum RelativeExcluded = "Relative Excluded";
	public static readonly DriverStatusEnum UnderageNonDriver = "Underage Non Driver";
	public static readonly DriverStatusEnum Unlicensed = "Unlicensed";
	public static readonly DriverStatusEnum PermittedDriver = "Permitted Driver";
 

	/// <summary>
	/// Kept below all the fields because static initializers run top to bottom. Each status has
	/// exactly one entry, and an added status needs its own line here or GetDisplay returns null
	/// for it.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<DriverStatusEnum, string> r_descriptions = new()
	{
		{ OwnerDriver, "Owner Driver" },
		{ Employee, "Employee" },
		{ NonDriver, "Non Driver" },
		{ OccasionalDriver, "Occasional Driver" },
		{ RatedDriver, "Rated Driver" },
		{ ListedDriver, "Listed Driver" },
		{ TitlePurposesOnly, "Title Purposes Only" },
		{ RelativeNonDriver, "Relative Non Driver" },
		{ OtherInsurance, "Other Insurance" },
		{ RelativeDriver, "Relative Driver" },
		{ ExcludedDriver, "Excluded Driver" },
		{ OwnerNonDriver, "Owner Non Driver" },
		{ NeverLicensed, "Never Licensed" },
		{ DoesNotDrive, "Does Not Drive" },
		{ EmployeeNonDriver, "Employee Non Driver" },
		{ DeployedMilitary, "Deployed Military" },
		{ OwnerExcluded, "Owner Excluded" },
		{ EmployeeExcluded, "Employee Excluded" },
		{ RelativeExcluded, "Relative Excluded" },
		{ UnderageNonDriver, "Underage Non Driver" },
		{ Unlicensed, "Unlicensed" },
		{ PermittedDriver, "Permitted Driver" }
	};
}

public class DriverStatusEnum : EnumString, System.IEquatable<DriverStatusEnum>, System.IComparable<DriverStatusEnum>
{
	public DriverStatusEnum(string value) : base(value)
	{ }

	/// <summary>
	/// Any string converts, not just the listed statuses, so unlisted text produces a valid-looking
	/// instance whose GetDisplay result is null.
	/// </summary>
	public static implicit operator DriverStatusEnum(string value)
	{ return new DriverStatusEnum(value); }

	/// <summary>
	/// A null DriverStatusEnum converts to a null string rather than throwing.
	/// </summary>
	public static implicit operator string(DriverStatusEnum value)
	{ return value?.ToString(); }

	public bool Equals(DriverStatusEnum other)
	{ return base.Equals(other); }

	public int CompareTo(DriverStatusEnum other)
	{ return base.CompareTo(other); }
}
