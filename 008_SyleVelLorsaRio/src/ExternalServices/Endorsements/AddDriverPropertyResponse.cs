/*
 * Wraps the result of an add-driver-property call. Both constructors only pass the request and,
 * when given, the body bytes, fault flag and reason phrase to the base response type.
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
	/// Represents an invocation result for <see cref="AddDriverPropertyRequest"/> requests.
	/// </summary>
	public class AddDriverPropertyResponse
		: RestResponseObject<AddDriverPropertyRequest>
	{
		#region Constructors

		#region AddDriverPropertyResponse Constructors

		/// <summary>
		/// Only the request is supplied; the base receives no body or fault data.
		/// </summary>
		public AddDriverPropertyResponse(AddDriverPropertyRequest request)
			: base(request)
		{}

		/// <summary>
		/// Forwards all four arguments to the base type in the same order.
		/// </summary>
		public AddDriverPropertyResponse(AddDriverPropertyRequest request, byte[] buffer, bool faulted, string reasonPhrase)
			: base(request, buffer,faulted,reasonPhrase)
		{}
		#endregion
		#endregion
	}
}
