/*
 * Defines driver license status codes as string-backed values and a table that maps each code to
 * the label GetDisplay returns. The codes are mixed in style, some with spaces and some run
 * together, and the label is often a spelled-out form of the code. DriverLicenseStatusEnum only
 * wraps the string: implicit conversions go both ways, and equality and ordering are handed to
 * EnumString, which the dictionary relies on when it hashes and matches keys.
 */
namespace SyleVel.Standard.Models.Enums;

public static class DriverLicenseStatus
{
	public static string GetDisplay(DriverLicenseStatusEnum value)
	{
		// For a code outside the table, TryGetValue leaves returnValue null and that null is
		// returned; a null argument makes TryGetValue throw.
		r_descriptions.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly DriverLicenseStatusEnum Uninitialized = string.Empty;
	public static readonly DriverLicenseStatusEnum Revoked = "Revoked";
	public static readonly DriverLicenseStatusEnum Expired = "Expired";
	/// <summary>
	/// The stored text contains a space, so it reads "Excluded Driver", while most neighbouring
	/// codes are written without spaces.
	/// </summary>
	public static readonly DriverLicenseStatusEnum ExcludedDriver = "Excluded Driver";
	public static readonly DriverLicenseStatusEnum RevokedNotPerm = "RevokedNotPerm";
	public static readonly DriverLicenseStatusEnum Permit = "Permit";
	public static readonly DriverLicenseStatusEnum NotNeverLicensed = "NotNeverLicensed";
	public static readonly DriverLicenseStatusEnum Suspended = "Suspended";
	public static readonly DriverLicenseStatusEnum Valid3yrsOrMore = "Valid3yrsOrMore";
	public static readonly DriverLicenseStatusEnum ValidLessThan1yr = "ValidLessThan1yr";
	public static readonly DriverLicenseStatusEnum ValidBetween1and3yrs = "ValidBetween1and3yrs";
	public static readonly DriverLicenseStatusEnum Valid = "Valid";
	public static readonly DriverLicenseStatusEnum UnknownLicense = "UnknownLicense";
	public static readonly DriverLicenseStatusEnum NotLicensed = "NotLicensed";
	public static readonly DriverLicenseStatusEnum Surrendered = "Surrendered";
	public static readonly DriverLicenseStatusEnum PermanentlyRevokedLicense = "PermanentlyRevokedLicense";
	public static readonly DriverLicenseStatusEnum CustomerID = "CustomerID";
	public static readonly DriverLicenseStatusEnum Cancelled = "Cancelled";
	/// <summary>
	/// Its label is "Other" while the stored text stays "OTHR1"; comparisons against incoming text
	/// must use the stored text, not the label.
	/// </summary>
	public static readonly DriverLicenseStatusEnum OTHR1 = "OTHR1";
	public static readonly DriverLicenseStatusEnum InternationalLicense = "InternationalLicense";
	public static readonly DriverLicenseStatusEnum UnacceptableLicenseStatus = "UnacceptableLicenseStatus";
	public static readonly DriverLicenseStatusEnum MilitaryInternational = "MilitaryInternational";
	public static readonly DriverLicenseStatusEnum NCIdCard = "NCIdCard";
	public static readonly DriverLicenseStatusEnum SuspendedRevoked = "SuspendedRevoked";
	public static readonly DriverLicenseStatusEnum Deceased = "Deceased";


	/// <summary>
	/// Every field above has one entry, including Uninitialized, so GetDisplay returns null only
	/// for text that matches none of them; a second entry whose key compares equal to an existing
	/// one would make Add throw when the type initializes.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<DriverLicenseStatusEnum, string> r_descriptions = new()
	{
		{ Revoked, "Revoked" },
		{ Expired, "Expired" },
		{ ExcludedDriver, "Excluded Driver" },
		{ RevokedNotPerm, "Revoked - Not Permanently Revoked" },
		{ Permit, "Permit" },
		{ NotNeverLicensed, "Not/Never Licensed" },
		{ Suspended, "Suspended" },
		{ Valid3yrsOrMore, "Valid and licensed 3 or more years" },
		{ ValidLessThan1yr, "ValidLessThan1yr" },
		{ ValidBetween1and3yrs, "ValidBetween1and3yrs" },
		{ Valid, "Valid" },
		{ UnknownLicense, "Unknown License" },
		{ NotLicensed, "Not Licensed" },
		{ Surrendered, "Surrendered" },
		{ PermanentlyRevokedLicense, "Permanently Revoked License" },
		{ CustomerID, "Customer ID" },
		{ Cancelled, "Cancelled" },
		{ OTHR1, "Other" },
		{ InternationalLicense, "International License" },
		{ UnacceptableLicenseStatus, "Unacceptable License Status" },
		{ MilitaryInternational, "Military International" },
		{ NCIdCard, "NC ID Card" },
		{ SuspendedRevoked, "Suspended or Revoked" },
		{ Deceased, "Deceased" },
		{ Uninitialized, "Uninitialized" }
	};
}

public class DriverLicenseStatusEnum : EnumString, System.IEquatable<DriverLicenseStatusEnum>, System.IComparable<DriverLicenseStatusEnum>
{
	public DriverLicenseStatusEnum(string value) : base(value)
	{ }

	public static implicit operator DriverLicenseStatusEnum(string value)
	{ return new DriverLicenseStatusEnum(value); }

	/// <summary>
	/// A null wrapper converts to a null string rather than throwing, because of the
	/// null-conditional call.
	/// </summary>
	public static implicit operator string(DriverLicenseStatusEnum value)
	{ return value?.ToString(); }

	public bool Equals(DriverLicenseStatusEnum other)
	{ return base.Equals(other); }

	public int CompareTo(DriverLicenseStatusEnum other)
	{ return base.CompareTo(other); }
}
