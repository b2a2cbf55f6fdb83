using SyleVel.LorsaRio.Models.BusinessEntity.RoadsideAssistance.Response;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;

/// <summary>
/// Status of a roadside call, with the estimated arrival flattened and missing numeric values
/// replaced by zero.
/// </summary>
public class ServiceStatusResponseModel : IFromBusinessEntity<StatusResponse, ServiceStatusResponseModel>
{
    public int Time { get; set; }
    public float Distance { get; set; }
    public string TimeZone { get; set; }
    public DateTime UpdatedETATimestamp { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }
    public string CallIDX { get; set; }
    public string ServiceStatus { get; set; }

    public static ServiceStatusResponseModel FromBusinessEntity(StatusResponse statusResponse)
    {
        // A response without Eta is treated like one with empty Eta values. Missing Time
        // or Distance becomes 0, and a missing timestamp becomes DateTime.MinValue. Provider
        // fields become null when Provider is absent.
        return new ServiceStatusResponseModel
        {
            Time = (statusResponse.Eta?.Time).GetValueOrDefault(),
            Distance = (statusResponse.Eta?.Distance).GetValueOrDefault(),
            TimeZone = statusResponse.Eta?.TimeZone,
            UpdatedETATimestamp = (statusResponse.Eta?.UpdatedETATimestamp).GetValueOrDefault(),
            Name = statusResponse?.Provider?.Name,
            Phone = statusResponse?.Provider?.Phone,
            CallIDX = statusResponse?.CallIDX,
            ServiceStatus = statusResponse?.ServiceStatus
        };
    }
}
