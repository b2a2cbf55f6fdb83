/*
 * Wraps the reply to an UnderwritingChoicesRequest, passing the request and optionally the raw
 * bytes and fault details to the generic base.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;
using static SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.EndorsementQuestion;



namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingChoicesResponse : RestResponseObject<UnderwritingChoicesRequest>
	{
		private class AutoMapperProfile : Profile
		{
			public AutoMapperProfile()
			{
				// Maps any JSON token to AnswerOption, the nested type brought in by the static
				// import of EndorsementQuestion, with Key and Text configured member by member.
				CreateMap<JToken, AnswerOption>()
				.ForMember(destination => destination.Key, source => source.MapExplicitly())
				.ForMember(destination => destination.Text, source => source.MapExplicitly());
			}
		}

		public UnderwritingChoicesResponse(UnderwritingChoicesRequest request)
		: base(request)
		{ }

		public UnderwritingChoicesResponse(UnderwritingChoicesRequest request, byte[] data)
		: base(request, data)
		{ }

		public UnderwritingChoicesResponse(UnderwritingChoicesRequest request, byte[] data, bool faulted, string reasonPhrase)
		: base(request, data, faulted, reasonPhrase)
		{ }
	}
}
