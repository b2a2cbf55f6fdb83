using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Facebook;

/// <summary>
/// Conversion Data class.
/// </summary>
public class ConversionData
{
	/// <summary>
	/// Gets or sets the event name.
	/// </summary>
	/// <value>
	/// The event name.
	/// </value>
	public string EventName { get; set; }

	/// <summary>
	/// Gets or sets the event identifier.
	/// </summary>
	/// <value>
	/// The event identifier.
	/// </value>
	public string EventId { get; set; }

	/// <summary>
	/// Gets or sets the event time.
	/// </summary>
	/// <value>
	/// The event time.
	/// </value>
	public DateTime EventTime { get; set; }

	/// <summary>
	/// Gets or sets the application source.
	/// </summary>
	/// <value>The application source.</value>
	public string ApplicationSource { get; set; }

	/// <summary>
	/// Gets or sets the application URL.
	/// </summary>
	/// <value>
	/// The application URL.
	/// </value>
	public string ApplicationUrl { get; set; }

	/// <summary>
	/// Gets or sets the user data.
	/// </summary>
	/// <value>
	/// The user data.
	/// </value>
	public UserData UserData { get; set; }

	/// <summary>
	/// Gets or sets the custom data.
	/// </summary>
	/// <value>
	/// The custom data.
	/// </value>
	public CustomData CustomData { get; set; }

	/// <summary>
	/// The data processing options.
	/// </summary>
	public List<string> DataProcessingOptions { get; set; } = new();

	/// <summary>
	/// The data processing country.
	/// </summary>
	public int DataProcessingCountry { get; set; }

	/// <summary>
	/// The data processing state.
	/// </summary>
	public int DataProcessingState { get; set; }
}
