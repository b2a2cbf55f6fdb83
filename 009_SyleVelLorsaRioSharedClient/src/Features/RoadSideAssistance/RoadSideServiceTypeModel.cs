/*
 * Maps a service type business entity into the client model used in the list GetServiceTypes
 * returns, copying its name, code and description unchanged.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance;
using SyleVel.LorsaRio.Shared.Client.Core.Models;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;

public class RoadSideServiceTypeModel : IFromBusinessEntity<ServiceType, RoadSideServiceTypeModel>
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }

    /// <summary>
    /// The argument must be non-null, since its three string fields are read directly.
    /// </summary>
    public static RoadSideServiceTypeModel FromBusinessEntity(ServiceType severiceTypeResponse)
    {
        return new RoadSideServiceTypeModel
        {
            Name = severiceTypeResponse.Name,
            Code = severiceTypeResponse.Code,
            Description = severiceTypeResponse.Description
        };
    }
}
