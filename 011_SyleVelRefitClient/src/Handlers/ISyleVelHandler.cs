namespace SyleVel.RefitClient.Handlers
{
	using System.Collections.Generic;

	/// <summary>
	/// A message handler that carries the client's option properties and its "NG_ClientName" tag,
	/// as HttpClientHandler.Properties does for the primary handler.
	/// </summary>
	public interface ISyleVelHandler
	{
		IDictionary<string, object> Properties { get; }
	}
}
