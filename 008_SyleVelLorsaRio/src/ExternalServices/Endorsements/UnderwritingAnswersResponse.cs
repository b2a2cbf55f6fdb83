/*
 * Describes how a JSON reply about unanswered underwriting questions is unwrapped: reading starts
 * at the "$.Value" path, and a private AutoMapper profile, registered on the unwrap configuration,
 * maps JSON objects to EndorsementUnderwriting and UnderwritingQuestion. The constructors only
 * pass the request, and optionally the raw bytes and fault details, on to the generic base.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingAnswersResponse : RestResponseObject<UnderwritingAnswersRequest>
	{
		private class AutoMapperProfile : Profile
		{
			public AutoMapperProfile()
			{
				CreateMap<JObject, EndorsementUnderwriting>()
				.ForMember(destination => destination.Questions, source => source.MapExplicitly());
				CreateMap<JObject, UnderwritingQuestion>()
				.ForMember(destination => destination.UnitNumber, source => source.MapFrom(source => source[Schema.IdKey]))
				.ForMember(destination => destination.Name, source => source.MapExplicitly());
			}
		}

		private static class Schema
		{
			public static string StartPath = "$.Value";
			public static string QuestionsKey = "UnansweredQuestions";
			public static string IdKey = "UnitId";
			public static string NameKey = "Name";
		}

		protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
		{
			configuration.StartPath = Schema.StartPath;
			configuration.Mapper.AddProfile(new AutoMapperProfile());
		}

		public UnderwritingAnswersResponse(UnderwritingAnswersRequest request)
		: base(request)
		{ }

		public UnderwritingAnswersResponse(UnderwritingAnswersRequest request, byte[] data)
		: base(request, data)
		{ }

		public UnderwritingAnswersResponse(UnderwritingAnswersRequest request, byte[] data, bool faulted, string reasonPhrase)
		: base(request, data, faulted, reasonPhrase)
		{ }
	}
}
