/*
 * Maps each integer schedule key to its list of candidate draft dates.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Billing;

public class DraftDatesApiResponse
{
	public IDictionary<int, IList<DateTime>> ScheduleOptions { get; set; }
}
