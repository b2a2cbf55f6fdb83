/*
 * Wraps a view-endorsement REST response and sets up how it is unwrapped, choosing a start path
 * from the requested destination type. OnConfigureUnwrap builds one profile only to read
 * StartPath, writes that path onto the shared configuration, then adds a second profile built from
 * the same configuration to its mapper.
 */
using AutoMapper;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public partial class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
    {
        private partial class AutomapperProfile : Profile
        {
            /// <summary>
            /// StartPath reads DestinationType from this, so reading StartPath while it is null
            /// throws NullReferenceException.
            /// </summary>
            public RestResponseObject.UnwrapConfiguration Configuration { get; private set; }

            public string StartPath
            {
                get
                {

                    // Checks run top to bottom and the first match wins; IsAssignableFrom also
                    // accepts derived types, so a List<EndorsementDriver> destination passes the
                    // IEnumerable<EndorsementDriver> test and yields DriversPath.
                    if (typeof(IEnumerable<EndorsementQuestion>).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.UwAnswersPath;
                    }
                    if (typeof(IEnumerable<EndorsementVehicle>).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.AutosPath;
                    }

                    if (typeof(IEnumerable<EndorsementDriver>).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.DriversPath;
                    }

                    if (typeof(IEnumerable<EndorsementHistoryInfo>).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.EndorsementHistoriesPath;
                    }

                    if (typeof(IEnumerable<EndorsementGaragingAddress>).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.GaragingAddressesPath;
                    }

                    if (typeof(EndorsementPolicy).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.ProductPath;
                    }

                    // Vehicle coverage shares the autos path with vehicles, and policy coverage
                    // below shares the product path with the policy.
                    if (typeof(IEnumerable<VehicleCoverageInfo>).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.AutosPath;
                    }


                    if (typeof(PolicyCoverageInfo).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.ProductPath;
                    }

                    if (typeof(Models.BusinessEntity.Endorsements.EndorsementBundle).IsAssignableFrom(Configuration.DestinationType))
                    {
                        return Schema.BundlePath;
                    }

                    // A destination type that matches none of the checks falls back to the default
                    // start path.
                    return RestResponseObject.UnwrapConfiguration.DefaultStartPath;
                }
            }
        }
        protected override void OnConfigureUnwrap(RestResponseObject.UnwrapConfiguration configuration)
        {
            var defaultProfile = new AutomapperProfile(configuration);
            // The path computed by the first profile is copied onto the shared configuration; that
            // profile instance is not the one registered with the mapper.
            configuration.StartPath = defaultProfile.StartPath;
            configuration.Mapper.AddProfile(new AutomapperProfile(configuration));
        }

        /// <summary>
        /// Passes the request, raw body bytes, fault flag and reason phrase unchanged to the base
        /// response.
        /// </summary>
        public ViewEndorsementResponse(ViewEndorsementRequest request, byte[] buffer, bool faulted, string reasonPhrase) : base(request, buffer, faulted, reasonPhrase)
        {

        }


    }
}
