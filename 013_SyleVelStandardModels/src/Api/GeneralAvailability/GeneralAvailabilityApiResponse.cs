using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.GeneralAvailability;

/// <summary>
/// The general availability api response.
/// </summary>
public class GeneralAvailabilityApiResponse
{
	/// <summary>
	/// Gets or sets the items.
	/// </summary>
	/// <value>The items.</value>
	public IDictionary<string, IList<GeneralAvailabilityItem>> ListItems { get; set; } = new Dictionary<string, IList<GeneralAvailabilityItem>>();
}
