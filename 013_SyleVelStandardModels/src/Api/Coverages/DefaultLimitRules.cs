using System.Collections.Generic;
using SyleVel.Standard.Models.Container.Enums;

namespace SyleVel.Standard.Models.Api.Coverages;

/// <summary>
/// The default limit rules for a coverage.
/// </summary>
public class DefaultLimitRules
{
	/// <summary>
	/// Gets or sets the action.
	/// </summary>
	/// <value>The action.</value>
	public FilterAction Action { get; set; }

	/// <summary>
	/// Gets or sets the default limit.
	/// </summary>
	/// <value>The default limit.</value>
	public string DefaultLimit { get; set; }

	/// <summary>
	/// Gets or sets the priority.
	/// </summary>
	/// <value>The priority.</value>
	public int Priority { get; set; }

	/// <summary>
	/// Gets or sets the filter conditions.
	/// </summary>
	/// <value>The filter conditions.</value>
	public IList<FilterCondition> FilterConditions { get; set; }
}
