/*
 * Sets up how a coverage limits response is unwrapped from its JSON payload. Before unwrapping, an
 * AutoMapper profile is built from the request's coverage code and registered, and its start path
 * is used. The profile turns JSON tokens into lookup items and available coverage limit entries.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Models.Utility;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Lookups;

public class CoverageLimitsResponse : RestResponseObject<CoverageLimitsRequest>
{
	/// <inheritdoc />
	protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
	{
		// The profile is built per response because the coverage code it writes into each item's
		// Category comes from this response's own request.
		var mapper = new AutoMapperProfile(Request.CoverageCode);
		configuration.StartPath = mapper.StartPath;
		configuration.Mapper.AddProfile(mapper);
	}

	/// <inheritdoc cref="CoverageLimitsResponse"/>
	public CoverageLimitsResponse(CoverageLimitsRequest request)
		: base(request)
	{
	}

	/// <inheritdoc cref="CoverageLimitsResponse"/>
	public CoverageLimitsResponse(CoverageLimitsRequest request, byte[] data, bool faulted,
		string reasonPhrase)
		: base(request, data, faulted, reasonPhrase)
	{
	}

	private class AutoMapperProfile : Profile
	{
		private static readonly string LimitProperty = "Limit";
		private static readonly string PrintDisplayProperty = "PrintDisplay";
		public string StartPath { get; set; }

		public AutoMapperProfile(string coverageCode)
		{
			// "$" is the JSON path root, so unwrapping starts at the top of the payload.
			StartPath = "$";
			// Key and DisplayName both come from the token's Path passed through DecodeHex, so the
			// two are always equal. The AvailableCoverageLimitInfo map below follows the same
			// pattern, using Name in place of DisplayName.
			CreateMap<JToken, LookupItemInfo>()
				.ForMember(destination => destination.Key, map => map.MapFrom(static source => source.Path.DecodeHex()))
				.ForMember(destination => destination.Category, map => map.MapFrom(_ => coverageCode))
				.ForMember(destination => destination.DisplayName, map => map.MapFrom(static source => source.Path.DecodeHex()));
			CreateMap<JToken, AvailableCoverageLimitInfo>()
				.ForMember(destination => destination.Key, map => map.MapFrom(static source => source.Path.DecodeHex()))
				.ForMember(destination => destination.Category, map => map.MapFrom(_ => coverageCode))
				.ForMember(destination => destination.Name, map => map.MapFrom(static source => source.Path.DecodeHex()));
		}
	}
}
