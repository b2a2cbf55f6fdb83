/*
 * Wraps the result of a VIN lookup. Its one constructor only passes the request, body bytes, fault
 * flag and reason phrase to the base response type.
 */
#region Using Directives

using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AutoMapper;

using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Lookups
{
	/// <summary>
	/// Represents the API response for VIN lookups.
	/// </summary>
	public class VinLookupResponse
		: RestResponseObject<VinLookupRequest>
	{
		#region Constructors

		#region VinLookupResponse Constructors

		/// <summary>
		/// This is the type's only constructor, so a VIN response always comes with body bytes and
		/// fault details.
		/// </summary>
		public VinLookupResponse(VinLookupRequest request, byte[] buffer, bool faulted, string reasonPhrase)
			: base(request, buffer, faulted, reasonPhrase)
		{}
		#endregion

		#endregion
	}
}
