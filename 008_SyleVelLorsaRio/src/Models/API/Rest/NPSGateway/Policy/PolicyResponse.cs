/*
 * Wraps a policy service response and adds an AutoMapper profile during unwrap configuration. That
 * profile builds lookup and payment-plan request objects from the policy JSON. The constructor
 * passes the originating PolicyRequest, the raw bytes, the fault flag and the reason phrase to
 * RestResponseObject. The override puts the nested profile into the configuration's mapper. Each
 * map reads its destination members from dotted path strings kept in the nested Schema class, so a
 * single path constant feeds every request type that needs that value.
 */
using AutoMapper;
using Newtonsoft.Json.Linq;

using SyleVel.LorsaRio.ExternalServices;
using SyleVel.LorsaRio.ExternalServices.Billing;
using SyleVel.LorsaRio.ExternalServices.Lookups;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSGateway.Policy
{
    public class PolicyResponse : RestResponseObject<PolicyRequest>
    {
        /// <summary>
        /// Adds the nested profile to the mapper in the supplied configuration, so the
        /// JToken-to-request maps are registered whenever that configuration's mapper is used.
        /// </summary>
        protected override void OnConfigureUnwrap(RestResponseObject.UnwrapConfiguration configuration)
        {
            configuration.Mapper.AddProfile(new AutomapperProfile());
        }

        /// <summary>
        /// Passes every argument unchanged to the base constructor and adds nothing of its own.
        /// </summary>
        public PolicyResponse(PolicyRequest request, byte[] buffer, bool faulted, string reasonPhrase) : base(request, buffer, faulted, reasonPhrase)
        {
        }

        /// <summary>
        /// Each map names its destination members explicitly and hands MapFrom a path string from
        /// Schema.
        /// </summary>
        private class AutomapperProfile : Profile
        {
            public AutomapperProfile()
            {
                // This is the widest map, setting nine members: agent, firm, effective and rating
                // dates, product, version, sub-product, governing state and customer group.
                CreateMap<JToken, DynamicLookupRequest>()
                    .ForMember(destination => destination.AgentId, opts => opts.MapFrom(Schema.AgentIdPath))
                    .ForMember(destination => destination.FirmId, opts => opts.MapFrom(Schema.FirmIdPath))
                    .ForMember(destination => destination.EffectiveDate, opts => opts.MapFrom(Schema.EffectiveDatePath))
                    .ForMember(destination => destination.RatingDate, opts => opts.MapFrom(Schema.RatingDatePath))
                    .ForMember(destination => destination.ProductCode, opts => opts.MapFrom(Schema.ProductCodePath))
                    .ForMember(destination => destination.ProductVersion, opts => opts.MapFrom(Schema.ProductVersionPath))
                    .ForMember(destination => destination.SubProductCode, opts => opts.MapFrom(Schema.SubProductCodePath))
                    .ForMember(destination => destination.StateAbbreviation, opts => opts.MapFrom(Schema.StateAbbreviationPath))
                    .ForMember(destination => destination.CustomerGroup, opts => opts.MapFrom(Schema.CustomerGroupPath));

                // Only the rating date is mapped for this request.
                CreateMap<JToken, PolkLookupRequest>()
                    .ForMember(destination => destination.RatingDate, opts => opts.MapFrom(Schema.RatingDatePath));

                // Maps the rating date, the effective date and the governing state.
                CreateMap<JToken, NadaLookupRequest>()
                    .ForMember(destination => destination.RatingDate, opts => opts.MapFrom(Schema.RatingDatePath))
                    .ForMember(destination => destination.EffectiveDate, opts => opts.MapFrom(Schema.EffectiveDatePath))
                    .ForMember(destination => destination.StateAbbreviation, opts => opts.MapFrom(Schema.StateAbbreviationPath));

                CreateMap<JToken, VinLookupRequest>()
                    .ForMember(destination => destination.RatingDate, opts => opts.MapFrom(Schema.RatingDatePath));

                // Reads the same agent and firm paths as the dynamic lookup but writes them to
                // AgentKey and FirmKey. It also adds the plan code and puts the governing state
                // into StateCode.
                CreateMap<JToken, AvailableTermsRequest>()
                    .ForMember(destination => destination.AgentKey, opts => opts.MapFrom(Schema.AgentIdPath))
                    .ForMember(destination => destination.CustomerGroup, opts => opts.MapFrom(Schema.CustomerGroupPath))
                    .ForMember(destination => destination.FirmKey, opts => opts.MapFrom(Schema.FirmIdPath))
                    .ForMember(destination => destination.PlanCode, opts => opts.MapFrom(Schema.PlanCodePath))
                    .ForMember(destination => destination.ProductCode, opts => opts.MapFrom(Schema.ProductCodePath))
                    .ForMember(destination => destination.ProductVersion, opts => opts.MapFrom(Schema.ProductVersionPath))
                    .ForMember(destination => destination.SubProductCode, opts => opts.MapFrom(Schema.SubProductCodePath))
                    .ForMember(destination => destination.RatingDate, opts => opts.MapFrom(Schema.RatingDatePath))
                    .ForMember(destination => destination.StateCode, opts => opts.MapFrom(Schema.StateAbbreviationPath));

                // The policy term id is taken from Core.PolicyId, and no other map uses that path.
                CreateMap<JToken, PaymentPlansRequest>()
                    .ForMember(destination => destination.PolicyTermId, opts => opts.MapFrom(Schema.PolicyTermIdPath));
            }
        }

        /// <summary>
        /// Read-only path constants. Every path except the governing state sits under Core. Editing
        /// one changes each map that uses it; for example, RatingDatePath feeds five maps.
        /// </summary>
        private static class Schema
        {
            public static readonly string AgentIdPath = "Core.AgentId";
            public static readonly string FirmIdPath = "Core.FirmId";
            public static readonly string EffectiveDatePath = "Core.EffectiveDate";
            public static readonly string RatingDatePath = "Core.RatingDate";
            public static readonly string ProductCodePath = "Core.Product";
            public static readonly string ProductVersionPath = "Core.ProductVersion";
            public static readonly string SubProductCodePath = "Core.SubProduct";
            /// <summary>
            /// Used for StateAbbreviation in two maps and for StateCode in AvailableTermsRequest.
            /// </summary>
            public static readonly string StateAbbreviationPath = "Subdata.GoverningState";
            public static readonly string CustomerGroupPath = "Core.CustomerGroup";
            public static readonly string PlanCodePath = "Core.PlanCode";
            public static readonly string PolicyTermIdPath = "Core.PolicyId";
        }
    }
}
