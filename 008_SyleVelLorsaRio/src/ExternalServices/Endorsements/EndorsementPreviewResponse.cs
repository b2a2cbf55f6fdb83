/*
 * Sets the unwrap start path to the Messages section before the base configuration runs, so
 * preview results are read from that part of the payload.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

public class EndorsementPreviewResponse: RestResponseObject<EndorsementPreviewRequest>
{
	protected override void OnConfigureUnwrap( UnwrapConfiguration configuration )
	{
		configuration.StartPath = "Messages";

		base.OnConfigureUnwrap( configuration );
	}

	public EndorsementPreviewResponse( EndorsementPreviewRequest request, byte[] buffer, bool faulted, string reasonPhrase ) : base( request, buffer, faulted, reasonPhrase ) { }
}
