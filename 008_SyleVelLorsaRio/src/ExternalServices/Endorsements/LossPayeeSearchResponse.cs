/*
 * Maps loss payee search results into NameAddressInfo records. StartPath is cleared to an empty
 * string rather than pointing at a named section. A private AutoMapper profile copies the name and
 * address fields, renaming Address, Address2, State and Zip. The postal code is built from Zip
 * plus an optional Zip4 before it is parsed.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using Newtonsoft.Json.Linq;

public class LossPayeeSearchResponse: RestResponseObject<LossPayeeSearchRequest>
{
	protected override void OnConfigureUnwrap( UnwrapConfiguration configuration )
	{
		configuration.StartPath = string.Empty;
		configuration.Mapper.AddProfile( new AutoMapperProfile() );
	}

	private class AutoMapperProfile : Profile
	{
		public AutoMapperProfile()
		{
			CreateMap<JToken, NameAddressInfo>()
			   .ForMember( destination => destination.Name, map => map.MapFrom( source => source["Name"] ) )
			   .ForMember( destination => destination.AddressLine1, map => map.MapFrom( source => source["Address"] ) )
			   .ForMember( destination => destination.AddressLine2, map => map.MapFrom( source => source["Address2"] ) )
			   .ForMember( destination => destination.City, map => map.MapFrom( source => source["City"] ) )
			   .ForMember( destination => destination.StateAbbreviation, map => map.MapFrom( source => source["State"] ) )
			   .ForMember( destination => destination.PostalCode, map => map.MapFrom( ( JToken source, NameAddressInfo destination ) =>
				{
					string zipCode = source["Zip"].Value<string>();

					// With Zip "12345" and Zip4 "6789" the text becomes "12345-6789". Without Zip4
					// it stays "12345" before PostalCode.Parse.
					if( source.SelectToken( "Zip4" ) != null )
					{
						zipCode = string.Join( "-", zipCode, source["Zip4"].Value<string>() );
					}

					return PostalCode.Parse( zipCode );
				} ) );
		}
	}

	/// <summary>
	/// Takes only the request, with no response data or fault state.
	/// </summary>
	public LossPayeeSearchResponse( LossPayeeSearchRequest request ) : base( request ) { }
	public LossPayeeSearchResponse( LossPayeeSearchRequest request, byte[] buffer, bool faulted, string reasonPhrase ) : base( request, buffer, faulted, reasonPhrase ) { }
}
