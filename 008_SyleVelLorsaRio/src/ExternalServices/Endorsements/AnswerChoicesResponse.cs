/*
 * Response for an answer-choices lookup that turns JSON tokens into AnswerOption values. When the
 * base class asks for unwrap settings, it clears the start path and registers a private AutoMapper
 * profile for that conversion.
 */
using AutoMapper;

using Newtonsoft.Json.Linq;

using static SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.EndorsementQuestion;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AnswerChoicesResponse : RestResponseObject<AnswerChoicesRequest>
    {
        protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
        {
            configuration.StartPath = string.Empty;
            configuration.Mapper.AddProfile(new AutoMapperProfile());
        }

        public AnswerChoicesResponse(AnswerChoicesRequest request, byte[] buffer, bool faulted, string reasonPhrase)
            : base(request, buffer, faulted, reasonPhrase)
        {
        }

        private class AutoMapperProfile : Profile
        {
            public AutoMapperProfile()
            {
                // Key comes from AnswerId and Text from AnswerText; no other AnswerOption member
                // is configured here.
                CreateMap<JToken, AnswerOption>()
                    .ForMember(destination => destination.Key, fromToken => fromToken.MapFrom("AnswerId"))
                    .ForMember(destination => destination.Text, fromToken => fromToken.MapFrom("AnswerText"));
            }
        }
    }
}
