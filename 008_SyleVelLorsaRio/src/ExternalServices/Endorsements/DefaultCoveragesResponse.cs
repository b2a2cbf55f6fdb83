/*
 * Reads default coverages from a reply. The unwrap configuration receives a JSONPath start point
 * and an AutoMapper profile that turns each JSON token into a DefaultCoverage. Code comes from
 * DisplayName, Level from Level, and Limit only when a Limit token exists.
 */
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class DefaultCoveragesResponse : RestResponseObject<DefaultCoveragesRequest>
    {
        protected override void OnConfigureUnwrap(UnwrapConfiguration configuration)
        {
            // One profile instance supplies both the start path and the map, so the path and the
            // field rules are always configured together.
            var profile = new AutomapperProfile();
            configuration.StartPath = profile.StartPath;
            configuration.Mapper.AddProfile(profile);
        }

        public DefaultCoveragesResponse(DefaultCoveragesRequest request)
            : base(request) { }

        public DefaultCoveragesResponse(DefaultCoveragesRequest request, byte[] data)
            : base(request, data) { }

        public DefaultCoveragesResponse(DefaultCoveragesRequest request, byte[] data, bool faulted, string reasonPhrase)
            : base(request, data, faulted, reasonPhrase) { }

        private class AutomapperProfile : Profile
        {
            public string StartPath { get; private set; }

            public AutomapperProfile()
            {
                StartPath = "$.Value.DefaultUserCoverageDetails";

                CreateMap<JToken, DefaultCoverage>()
                    .ForMember(destination => destination.Code, options => options.MapFrom(source => source.SelectToken("DisplayName")))
                    .ForMember(destination => destination.Level, options => options.MapFrom(source => source.SelectToken("Level")))
                    .ForMember(destination => destination.Limit, options =>
                    {
                        // When Limit is absent the condition skips the member, so for
                        // {"DisplayName":"A","Level":"B"} the new coverage keeps its default null
                        // Limit.
                        options.Condition(source => source.SelectToken("Limit") != null);
                        options.MapFrom(source => source.SelectToken("Limit"));
                    });
            }
        }
    }
}
