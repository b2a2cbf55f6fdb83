/*
 * Wraps a vehicle history reply together with its originating request, which both constructors
 * require.
 */
using Newtonsoft.Json.Linq;
using System;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class VehicleHistoryResponse : RestResponseObject
	{
		public VehicleHistoryRequest Request { get; private set; }

		public VehicleHistoryResponse(VehicleHistoryRequest request, byte[] buffer)
		: base(buffer)
		{
			// Checked after the base constructor has already run with the buffer, so a null
			// request fails only at this point.
			if (request == null)
				throw new ArgumentNullException("request");

			this.Request = request;
		}

		public VehicleHistoryResponse(VehicleHistoryRequest request, byte[] buffer, bool faulted, string reasonPhrase)
		: base(buffer, faulted, reasonPhrase)
		{
			if (request == null)
				throw new ArgumentNullException("request");

			this.Request = request;
		}
	}
}
