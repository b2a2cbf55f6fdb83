/*
 * One store location: ids, time zone, name, two address lines, city, state, zip, phone and a
 * single hours string. Coordinates come as three latitude/longitude pairs of doubles, for display,
 * routing and walking. The rest are strings, and the property names stay lower-case as written.
 */
using Newtonsoft.Json;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.StoreLocatorService
{
    public class LocationsData
    {
        public string id { get; set; }
        public string uid { get; set; }
        public string timezone { get; set; }
        public string accountId { get; set; }
        public string locationName { get; set; }
        public string address { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string phone { get; set; }
        public string hours { get; set; }
        public double yextDisplayLat { get; set; }
        public double yextDisplayLng { get; set; }
        public double yextRoutableLat { get; set; }
        public double yextRoutableLng { get; set; }
        public double yextWalkableLat { get; set; }
        public double yextWalkableLng { get; set; }
        public string uberLink { get; set; }
        public string googleAccountId { get; set; }
    }
}
