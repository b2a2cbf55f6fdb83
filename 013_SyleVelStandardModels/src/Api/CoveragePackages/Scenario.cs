/*
 * Ties a payment type to the rate scenario names listed for it.
 */
#region using directives

using System.Collections.Generic;

using SyleVel.Standard.Models.Enums;

#endregion

namespace SyleVel.Standard.Models.Api.CoveragePackages;

public class Scenario
{
	public PaymentType PaymentType { get; set; }
	public IList<string> RateScenarios { get; set; }
}
