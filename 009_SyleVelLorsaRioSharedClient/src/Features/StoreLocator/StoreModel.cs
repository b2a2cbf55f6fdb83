/*
 * Client model for one store location, filled from the store locator entity and exposing formatted
 * phone and address strings for display.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.StoreLocator;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.StoreLocator;

public class StoreModel : IFromBusinessEntity<StoreLocationInfo, StoreModel>
{
    public string Id { get; set; }
    public string UId { get; set; }
    public string Timezone { get; set; }
    public string AccountId { get; set; }
    public string LocationName { get; set; }
    public AgentAddress Address { get; set; }
    public string Phone { get; set; }
    /// <summary>
    /// Phone must parse as a number, because double.Parse throws on null or non-numeric text. For
    /// example, "5551234567" formats as "(555) 123-4567".
    /// </summary>
    public string FriendlyPhoneNumber => $"{double.Parse(Phone):(###) ###-####}";
    public string Hours { get; set; }
    public string UberLink { get; set; }
    public string GoogleAccountId { get; set; }
    public double Latitude{ get; set; }
    public double Longitude { get; set; }
    public double RoutableLatitude { get; set; }
    public double RoutableLongitude { get; set; }
    public double WalkableLatitude { get; set; }
    public double WalkableLongitude { get; set; }
    public double DistanceInMiles { get; set; }

    /// <summary>
    /// Address must be non-null when read. For example, Address "1 Main St", City "Springfield",
    /// State "IL" and ZipCode "62701" give "1 Main St, Springfield, IL 62701".
    /// </summary>
    public string FriendlyAddress => $"{Address.Address}, {Address.City}, {Address.State} {Address.ZipCode}";

    public static StoreModel FromBusinessEntity(StoreLocationInfo locationsResponse)
    {
        // Latitude and Longitude take the display coordinates. UberLink, WalkableLatitude,
        // WalkableLongitude and DistanceInMiles are not assigned here and keep their defaults,
        // null or 0.
        return new StoreModel
        {
            Id = locationsResponse.ID,
            UId = locationsResponse.UId,
            Timezone = locationsResponse.Timezone,
            LocationName = locationsResponse.LocationName,
            Phone = locationsResponse.Phone,
            Hours = locationsResponse.Hours,
            Address = locationsResponse.Address,
            Latitude = locationsResponse.DisplayLatitude,
            Longitude = locationsResponse.DisplayLongitude,
            RoutableLatitude = locationsResponse.RoutableLatitude,
            RoutableLongitude = locationsResponse.RoutableLongitude,
            AccountId = locationsResponse.AccountId,
            GoogleAccountId = locationsResponse.GoogleAccountId
        };
    }
}
