/*
 * Defines state and territory codes as two-letter string-backed values, with a few non-state codes
 * such as Canada, Foreign and Military alongside the states and the District of Columbia. The
 * r_display table maps each code to the same two letters it stores, and Uninitialized to an empty
 * string, so GetDisplay acts as a membership check more than a translation. StateEnum wraps the
 * string, converts implicitly both ways, and relies on EnumString for equality and ordering, which
 * the dictionary uses to match keys.
 */
namespace SyleVel.Standard.Models.Enums;

public static class State
{
	public static string GetDisplay(StateEnum value)
	{
		// Two empty-looking results differ: State.Uninitialized returns string.Empty from the
		// table, while a code with no entry, such as a value built from "ZZ", leaves returnValue
		// null. Callers that test only for null will therefore treat the uninitialized state as a
		// known value.
		r_display.TryGetValue(value, out string? returnValue);
		return returnValue;
	}

	[DefaultEnumStringValue]
	public static readonly StateEnum Uninitialized = string.Empty;
	/// <summary>
	/// Each field stores a two-letter code; for example State.Texas stores "TX", and
	/// GetDisplay(State.Texas) returns "TX".
	/// </summary>
	public static readonly StateEnum Alabama = "AL";
	public static readonly StateEnum Alaska = "AK";
	public static readonly StateEnum Arizona = "AZ";
	public static readonly StateEnum Arkansas = "AR";
	public static readonly StateEnum California = "CA";
	public static readonly StateEnum Colorado = "CO";
	public static readonly StateEnum Connecticut = "CT";
	public static readonly StateEnum Delaware = "DE";
	public static readonly StateEnum Florida = "FL";
	public static readonly StateEnum Georgia = "GA";
	public static readonly StateEnum Hawaii = "HI";
	public static readonly StateEnum Idaho = "ID";
	public static readonly StateEnum Illinois = "IL";
	public static readonly StateEnum Indiana = "IN";
	public static readonly StateEnum Iowa = "IA";
	public static readonly StateEnum Kansas = "KS";
	public static readonly StateEnum Kentucky = "KY";
	public static readonly StateEnum Louisiana = "LA";
	public static readonly StateEnum Maine = "ME";
	public static readonly StateEnum Maryland = "MD";
	public static readonly StateEnum Massachusetts = "MA";
	public static readonly StateEnum Michigan = "MI";
	public static readonly StateEnum Minnesota = "MN";
	public static readonly StateEnum Mississippi = "MS";
	public static readonly StateEnum Missouri = "MO";
	public static readonly StateEnum Montana = "MT";
	public static readonly StateEnum Nebraska = "NE";
	public static readonly StateEnum Nevada = "NV";
	public static readonly StateEnum NewHampshire = "NH";
	public static readonly StateEnum NewJersey = "NJ";
	public static readonly StateEnum NewMexico = "NM";
	public static readonly StateEnum NewYork = "NY";
	public static readonly StateEnum NorthCarolina = "NC";
	public static readonly StateEnum NorthDakota = "ND";
	public static readonly StateEnum Ohio = "OH";
	public static readonly StateEnum Oklahoma = "OK";
	public static readonly StateEnum Oregon = "OR";
	public static readonly StateEnum Pennsylvania = "PA";
	public static readonly StateEnum RhodeIsland = "RI";
	public static readonly StateEnum SouthCarolina = "SC";
	public static readonly StateEnum SouthDakota = "SD";
	public static readonly StateEnum Tennessee = "TN";
	public static readonly StateEnum Texas = "TX";
	public static readonly StateEnum Utah = "UT";
	public static readonly StateEnum Vermont = "VT";
	public static readonly StateEnum Virginia = "VA";
	public static readonly StateEnum Washington = "WA";
	public static readonly StateEnum WestVirginia = "WV";
	public static readonly StateEnum Wisconsin = "WI";
	public static readonly StateEnum Wyoming = "WY";
	public static readonly StateEnum DistrictOfColumbia = "DC";
	/// <summary>
	/// Canada, Foreign, Military and International use codes that are not state abbreviations
	/// ("CD", "FO", "ML" and "IT") and are looked up the same way as states.
	/// </summary>
	public static readonly StateEnum Canada = "CD";
	public static readonly StateEnum PuertoRico = "PR";
	public static readonly StateEnum Foreign = "FO";
	public static readonly StateEnum Military = "ML";
	public static readonly StateEnum International = "IT";

	/// <summary>
	/// This table is the only source GetDisplay reads, and it must follow the fields because static
	/// initializers run in declaration order; a key still null at that point would make Add throw
	/// and the type fail to initialize.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<StateEnum, string> r_display = new()
	{

	{ Uninitialized, string.Empty },
	{ Alabama, "AL" },
	{ Alaska, "AK" },
	{ Arizona, "AZ" },
	{ Arkansas, "AR" },
	{ California, "CA" },
	{ Colorado, "CO" },
	{ Connecticut, "CT" },
	{ Delaware, "DE" },
	{ Florida, "FL" },
	{ Georgia, "GA" },
	{ Hawaii, "HI" },
	{ Idaho, "ID" },
	{ Illinois, "IL" },
	{ Indiana, "IN" },
	{ Iowa, "IA" },
	{ Kansas, "KS" },
	{ Kentucky, "KY" },
	{ Louisiana, "LA" },
	{ Maine, "ME" },
	{ Maryland, "MD" },
	{ Massachusetts, "MA" },
	{ Michigan, "MI" },
	{ Minnesota, "MN" },
	{ Mississippi, "MS" },
	{ Missouri, "MO" },
	{ Montana, "MT" },
	{ Nebraska, "NE" },
	{ Nevada, "NV" },
	{ NewHampshire, "NH" },
	{ NewJersey, "NJ" },
	{ NewMexico, "NM" },
	{ NewYork, "NY" },
	{ NorthCarolina, "NC" },
	{ NorthDakota, "ND" },
	{ Ohio, "OH" },
	{ Oklahoma, "OK" },
	{ Oregon, "OR" },
	{ Pennsylvania, "PA" },
	{ RhodeIsland, "RI" },
	{ SouthCarolina, "SC" },
	{ SouthDakota, "SD" },
	{ Tennessee, "TN" },
	{ Texas, "TX" },
	{ Utah, "UT" },
	{ Vermont, "VT" },
	{ Virginia, "VA" },
	{ Washington, "WA" },
	{ WestVirginia, "WV" },
	{ Wisconsin, "WI" },
	{ Wyoming, "WY" },
	{ DistrictOfColumbia, "DC" },
	{ Canada, "CD" },
	{ PuertoRico, "PR" },
	{ Foreign, "FO" },
	{ Military, "ML" },
	{ International, "IT" }};
}

public class StateEnum : EnumString, System.IEquatable<StateEnum>, System.IComparable<StateEnum>
{
	public StateEnum(string value) : base(value)
	{ }

	/// <summary>
	/// The conversion accepts any string, including lowercase or longer text, and makes a new
	/// instance; whether such an instance finds a table entry depends on how EnumString compares
	/// values.
	/// </summary>
	public static implicit operator StateEnum(string value)
	{ return new StateEnum(value); }

	public static implicit operator string(StateEnum value)
	{ return value?.ToString(); }

	public bool Equals(StateEnum other)
	{ return base.Equals(other); }

	public int CompareTo(StateEnum other)
	{ return base.CompareTo(other); }
}
