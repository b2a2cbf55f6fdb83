/*
 * Turns the visitor's geolocation fields into a marketing info save request made of label and
 * value attribute pairs.
 */
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.SaveMarketingInfoData;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request;
using SyleVel.LorsaRio.Shared.Client.Models;
using SaveMarketingInfoDataRequest = SyleVel.LorsaRio.Models.BusinessEntity.Policy.Request.SaveMarketingInfoDataRequest;

namespace SyleVel.LorsaRio.Shared.Client.Features.Tracking;

public class GeoLocationModel : IToBusinessEntity<SaveMarketingInfoDataRequest>
{
    public string IPAddress { get; set; }
    public string Country { get; set; }
    public string State { get; set; }
    public string City { get; set; }

    public SaveMarketingInfoDataRequest ToBusinessEntity()
    {
        // The list starts empty so callers can append more attributes; TrackingService adds an
        // Event entry after these.
        var newRequest = new SaveMarketingInfoDataRequest()
        {
            Attributes = new List<MarketingInfoApiDataPoints>()
        };

        // Entries are added in the fixed order IPAddress, Country, State, City, and each Value is
        // added even when null or empty.
        newRequest.Attributes.Add(new MarketingInfoApiDataPoints()
        {
            Data = "IPAddress", Value = IPAddress
        });

        newRequest.Attributes.Add(new MarketingInfoApiDataPoints()
        {
            Data = "Country", Value = Country
        });

        newRequest.Attributes.Add(new MarketingInfoApiDataPoints()
        {
            Data = "State", Value = State
        });

        newRequest.Attributes.Add(new MarketingInfoApiDataPoints()
        {
            Data = "City", Value = City
        });

        // PolicyId and EndorsementNumber are left unset here; TrackingService.SaveGeoLocationAsync
        // assigns them.
        return newRequest;
    }
}
