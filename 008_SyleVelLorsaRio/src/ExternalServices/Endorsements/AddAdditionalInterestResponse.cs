/*
 * Wraps the result of an add-additional-interest call together with the request that produced it,
 * and exposes a correlation id, error and message lists, and a success flag. Both constructors
 * only forward their arguments to the base response type.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AutoMapper;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	/// <summary>
	/// Represents an invocation result for <see cref="AddAdditionalInterestRequest"/> requests.
	/// </summary>
	public class AddAdditionalInterestResponse
		: RestResponseObject<AddAdditionalInterestRequest>
	{
		#region Properties

		#region Result Properties

		public string? CorrelationId { get; set; }

		/// <summary>
		/// Errors and Messages are nullable, so check them for null before enumerating.
		/// </summary>
		public string[]? Errors { get; set; }

		public bool IsSuccessful { get; set; }

		public string[]? Messages { get; set; }
		#endregion
		#endregion
		#region Constructors

		#region AddAdditionalInterestResponse Constructors

		/// <summary>
		/// Only the request reaches the base type; no body bytes or fault details are supplied.
		/// </summary>
		public AddAdditionalInterestResponse(AddAdditionalInterestRequest request)
			: base(request)
		{}

		/// <summary>
		/// The raw body bytes, fault flag and reason phrase go to the base type unchanged.
		/// </summary>
		public AddAdditionalInterestResponse(AddAdditionalInterestRequest request, byte[] buffer, bool faulted, string reasonPhrase)
			: base(request, buffer, faulted, reasonPhrase)
		{}
		#endregion

		#endregion
	}
}
