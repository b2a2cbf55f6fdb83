using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Enums;

/// <summary>
/// List of the possible values for the application name (app_cd) field in the Unified rating service.
/// </summary>
public static class ApplicationName
{
	/// <summary>
	/// Application name of Viper Auto
	/// </summary>
	[DefaultEnumStringValue]
	public static readonly ApplicationNameEnum ViperAuto = "Viper Auto";

	/// <summary>
	/// Application name of Viper MC.
	/// </summary>
	public static readonly ApplicationNameEnum ViperMC = "Viper MC";

	/// <summary>
	/// Application name value of Viper RV.
	/// </summary>
	public static readonly ApplicationNameEnum ViperRV = "Viper RV";

	/// <summary>
	/// For the given base enumeration, returns the display value.
	/// </summary>
	/// <param name="value">The value.</param>
	/// <returns>A nicely formatted display value.</returns>
	public static string GetDisplay(ApplicationNameEnum value)
	{
		// An unknown value leaves display null, so the method returns null rather than throwing. A
		// null argument throws, because Dictionary rejects null keys.
		r_display.TryGetValue(value, out var display);
		return display;
	}

	/// <summary>
	/// This field must stay below ViperAuto, ViperMC and ViperRV. Static initializers run in text
	/// order, so moving it above them would add null keys and make the type initializer throw.
	/// </summary>
	private static readonly Dictionary<ApplicationNameEnum, string> r_display = new() {{ViperAuto, "Viper Auto"}, {ViperMC, "Viper MC"}, {ViperRV, "Viper RV"}};
}

/// <summary>
/// Constrains application name to a specific string.
/// Derived from <see cref="EnumString"/>
/// </summary>
public class ApplicationNameEnum : EnumString, IEquatable<ApplicationNameEnum>, IComparable<ApplicationNameEnum>
{
	/// <summary>
	/// Intializes an instance of the <see cref="ApplicationNameEnum"/> class.
	/// </summary>
	/// <param name="value"></param>
	public ApplicationNameEnum(string value) : base(value)
	{
	}

	/// <summary>
	/// Defines an implicit conversion of a string to a <see cref="ApplicationNameEnum"/>.
	/// </summary>
	/// <param name="value"></param>
	public static implicit operator ApplicationNameEnum(string value)
	{
		// Every conversion builds a new instance, even for a string that matches one of the static
		// fields.
		return new ApplicationNameEnum(value);
	}

	/// <summary>
	/// Defines an implicit conversion from a <see cref="ApplicationNameEnum"/> to a string.
	/// </summary>
	/// <param name="value"></param>
	public static implicit operator string(ApplicationNameEnum value)
	{
		// The null-conditional lets a null instance convert to a null string instead of throwing.
		return value?.ToString();
	}

	/// <inheritdoc/>
	public bool Equals(ApplicationNameEnum other)
	{
		return base.Equals(other);
	}

	/// <inheritdoc/>
	public int CompareTo(ApplicationNameEnum other)
	{
		return base.CompareTo(other);
	}
}
