/*
 * Reads rule evaluation results from the RuleMessages array under Value and maps each entry to
 * EvaluatedRuleInfo through a private AutoMapper profile. The base class is typed on
 * RestRequestObject, but the constructor accepts only an EvaluateRulesRequest.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using AutoMapper;
using Models.BusinessEntity.Endorsements;
using Newtonsoft.Json.Linq;

public class EvaluateRulesResponse: RestResponseObject<RestRequestObject>
{
	protected override void OnConfigureUnwrap( UnwrapConfiguration configuration )
	{
		// The path is written in JSONPath form, rooted with $.
		configuration.StartPath = "$.Value.RuleMessages";
		configuration.Mapper.AddProfile( new AutoMapperProfile() );
	}

	private class AutoMapperProfile : Profile
	{
		public AutoMapperProfile()
		{
			// SummaryText becomes Description and IsStopRequest becomes IsStop. Key keeps its own
			// name.
			CreateMap<JToken, EvaluatedRuleInfo>()
			   .ForMember( destination => destination.Key, map => map.MapFrom( source => source.SelectToken( "Key" ) ) )
			   .ForMember( destination => destination.Description, map => map.MapFrom( source => source.SelectToken( "SummaryText" ) ) )
			   .ForMember( destination => destination.IsStop, map => map.MapFrom( source => source.SelectToken( "IsStopRequest" ) ) );
		}
	}

	public EvaluateRulesResponse( EvaluateRulesRequest request, byte[] buffer, bool faulted, string reasonPhrase ) : base( request, buffer, faulted, reasonPhrase ) { }
}
