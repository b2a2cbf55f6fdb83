/*
 * Response for the self-propelled vehicle check. Its constructors take the request alone, the
 * request with data, or data plus fault state, and each forwards to the base.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

public class IsSelfPropelledVehicleResponse: RestResponseObject<IsSelfPropelledVehicleRequest>
{
	public IsSelfPropelledVehicleResponse( IsSelfPropelledVehicleRequest request ) : base( request ) { }
	public IsSelfPropelledVehicleResponse( IsSelfPropelledVehicleRequest request, byte[] data ) : base( request, data ) { }
	public IsSelfPropelledVehicleResponse( IsSelfPropelledVehicleRequest request, byte[] data, bool faulted, string reasonPhrase ) : base( request, data, faulted, reasonPhrase ) { }
}
