/*
 * Turns the payment endpoint's response into PaymentConfirmationInfo by adding an AutoMapper
 * profile while unwrapping is configured. The profile maps from a JToken. A resolver picks the
 * confirmation number, and a condition skips CustomerPayWasUpdated when the token has no such
 * field. The constructor passes everything to the base and also stores the request in the narrower
 * Request property.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using AutoMapper;
using Models.BusinessEntity.Endorsements.Response;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

[JsonObject(MemberSerialization.OptIn)]
public class EndorsementPaymentResponse: RestResponseObject<EndorsementPaymentRequest>
{
	/// <summary>
	/// Hides the base Request with a narrower type; its setter is private and the constructor
	/// assigns it.
	/// </summary>
	public new EndorsementPaymentRequest Request { get; private set; }

	protected override void OnConfigureUnwrap( UnwrapConfiguration configuration )
	{
		configuration.Mapper.AddProfile( new EndorsementPaymentResponseAutoMapperProfile() );
	}

	private class EndorsementPaymentResponseAutoMapperProfile : Profile
	{
		public EndorsementPaymentResponseAutoMapperProfile()
		{
			// ConfirmationNumber comes from the resolver below. CustomerPayWasUpdated is written
			// only when the source token contains that field.
			CreateMap<JToken, PaymentConfirmationInfo>()
			   .ForMember( destination => destination.ConfirmationNumber, map => map.MapFrom<ConfirmationNumberResolver>() )
			   .ForMember( destination => destination.CustomerPayWasUpdated, map => map.Condition( source => source.SelectToken( "CustomerPayWasUpdated" ) != null ) );
		}
	}

	private class ConfirmationNumberResolver: IValueResolver<JToken, PaymentConfirmationInfo, string>
	{
		public string Resolve( JToken source, PaymentConfirmationInfo destination, string destMember, ResolutionContext context )
		{
			// TransactionNumber wins whenever it is present. A token holding both
			// TransactionNumber and ConfirmationNumber yields the TransactionNumber value.
			var result = (source.SelectToken( "TransactionNumber" ) ?? source.SelectToken( "ConfirmationNumber" ))?.Value<string>();

			// Falls back to an empty string when neither field gives a value, so the mapped
			// ConfirmationNumber is not null.
			return result ?? string.Empty;
		}
	}

	public EndorsementPaymentResponse( EndorsementPaymentRequest request, byte[] buffer, bool faulted, string faultReason ) : base( request, buffer, faulted, faultReason ) { Request = request; }
}
