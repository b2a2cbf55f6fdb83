/*
 * Wraps a roadside URL string and marks it successful when the string is non-empty.
 */
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;

public class RoadsideResponse : IFromBusinessEntity<string, RoadsideResponse>
{
    public bool Successful { get; set; }

    public string ARSUrl { get; set; }


    public static RoadsideResponse FromBusinessEntity(string emcompassRoadsideResponse)
    {
        // Example: null or "" gives Successful false, while any other string gives true.
        return new RoadsideResponse
        {
            Successful = !string.IsNullOrEmpty(emcompassRoadsideResponse),
            ARSUrl = emcompassRoadsideResponse
        };
    }
}
