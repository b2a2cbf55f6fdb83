/*
 * Defines AutoMapper maps that turn JSON entries, held as string keys paired with JToken values,
 * into endorsement vehicle, vehicle coverage and endorsement driver objects. Each destination
 * member is read from the pair's Value by property name, so the key itself feeds none of the
 * members set here. The profile is nested privately inside the partial response class.
 */
using AutoMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public partial class ViewEndorsementResponse : RestResponseObject<ViewEndorsementRequest>
    {
        #region Factory For API JSON Massager

        private class AutomapperProfile : Profile
        {
            public AutomapperProfile()
            {
                // The AddedDate cast uses the Json.NET explicit conversion to a nullable DateTime,
                // so a missing or JSON-null AddedDate becomes null rather than failing.
                this.CreateMap<KeyValuePair<string, JToken>, EndorsementVehicle>()
                    .ForMember(dest => dest.ModelYear, map => map.MapFrom(src => src.Value["ModelYear"]))
                    .ForMember(dest => dest.Make, map => map.MapFrom(src => src.Value["Make"]))
                    .ForMember(dest => dest.Model, map => map.MapFrom(src => src.Value["Model"]))
                    .ForMember(dest => dest.Type, map => map.MapFrom(src => src.Value["Type"]))
                    .ForMember(dest => dest.Style, map => map.MapFrom(src => src.Value["Style"]))
                     .ForMember(dest => dest.AddedDate, map => map.MapFrom(src => (DateTime?)src.Value["AddedDate"]));
                // Unlike the vehicle map, this one also reads UnitNum and has no added date.
                this.CreateMap<KeyValuePair<string, JToken>, VehicleCoverageInfo>()
                    .ForMember(dest => dest.ModelYear, map => map.MapFrom(src => src.Value["ModelYear"]))
                    .ForMember(dest => dest.UnitNum, map => map.MapFrom(src => src.Value["UnitNum"]))
                    .ForMember(dest => dest.Make, map => map.MapFrom(src => src.Value["Make"]))
                    .ForMember(dest => dest.Model, map => map.MapFrom(src => src.Value["Model"]))
                    .ForMember(dest => dest.Type, map => map.MapFrom(src => src.Value["Type"]))
                    .ForMember(dest => dest.Style, map => map.MapFrom(src => src.Value["Style"]));
                // Incidents is cast to a dictionary, which works when it is a JSON object; its
                // entries then enumerate as the same key and JToken pairs these maps take.
                this.CreateMap<KeyValuePair<string, JToken>, EndorsementDriver>()
                   .ForMember(dest => dest.FirstName, map => map.MapFrom(src => src.Value["FirstName"]))
                   .ForMember(dest => dest.LastName, map => map.MapFrom(src => src.Value["LastName"]))
                   .ForMember(dest => dest.DateOfBirth, map => map.MapFrom(src => src.Value["DateOfBirth"]))
                   .ForMember(dest => dest.DateAdded, map => map.MapFrom(src => src.Value["DateAdded"]))
                   .ForMember(dest => dest.Incidents, map => map.MapFrom(src => (IDictionary<string, JToken>)src.Value["Incidents"]))
                ;
            }
        }
        #endregion
    }
}
