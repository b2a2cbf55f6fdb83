using SyleVel.Standard.Models.Container.VendorData.Enums;

namespace SyleVel.Standard.Models.Api.MarketingInfo;

/// <summary>
/// Class MarketingInfoApiDataPoints.
/// </summary>
public class MarketingInfoApiDataPoints
{
	/// <summary>
	/// Gets or sets the name.
	/// </summary>
	/// <value>The name.</value>
	public MarketingDataEnum Name { get; set; }

	/// <summary>
	/// Gets or sets the value.
	/// </summary>
	/// <value>The value.</value>
	public string Value { get; set; }
}
