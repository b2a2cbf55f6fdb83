using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Discount;

/// <summary>
/// Money Saver options api response.
/// </summary>
public class MoneySaverOptionsApiResponse
{
	/// <summary>
	/// Gets or sets the heading.
	/// </summary>
	/// <value>The heading.</value>
	public string Heading { get; set; }

	/// <summary>
	/// Gets or sets the options.
	/// </summary>
	/// <value>The options.</value>
	public IList<MoneySaverOption> Options { get; set; }
}
