/*
 * Reports a bind result: success flag, errors and messages, policy number, suffix and id, print
 * job Guids keyed by string, and the down payment transaction. The to-do, ancillary policy id and
 * associated policy lists start empty, while Errors and Messages start as null.
 */
#region using directives

using System;
using System.Collections.Generic;

using SyleVel.Standard.Models.Underwriting;

#endregion

namespace SyleVel.Standard.Models.Api.Bind;

public class BindQuoteApiResponse
{
	public List<string> Errors { get; set; }
	public List<string> Messages { get; set; }
	public bool IsSuccessful { get; set; }
	public string PolicyNumber { get; set; }
	public string PolicySuffix { get; set; }
	public int PolicyId { get; set; }
	public IDictionary<string, Guid> PrintJobs { get; set; }
	public int QuoteNumber { get; set; }
	public string Product { get; set; }
	public DownPaymentTransaction DownPaymentTransaction { get; set; }
	public List<ToDo> Todos { get; set; } = [ ];
	public List<int> AncillaryPolicyIds { get; set; } = [ ];
	public List<AssociatedPolicy> AssociatedPolicies { get; set; } = [ ];
}
