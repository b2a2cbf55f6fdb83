/*
 * Looks up places through the Google Maps Places web API. SearchNearby asks the autocomplete
 * endpoint for predictions matching the text, then fetches details for each prediction in turn,
 * one request each. Each result becomes a GeoCodeLocation with a name, coordinates and the
 * prediction's main and secondary text. LoadDetails runs the same detail lookup for a single
 * location marked as needing it. Each request uses a fresh HttpClient, and a failed response,
 * blank body or literal ERROR body yields null rather than an exception.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using Microsoft.Extensions.Options;
using Services.Models;
using SyleVel.LorsaRio.MobileApps.Core.Options;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    class GeoCode : Interfaces.IGeoCode
    {
        static readonly string _googleMapsKey = "YOUR_GOOGLE_MAPS_API_KEY";
        readonly string _baseAddress;

        public GeoCode(IOptions<EndpointOptions> endpoints)
        {
            // A null option falls back to a built-in Google Maps address. A configured value needs
            // a trailing slash, because relative request paths replace the last segment of a base
            // without one.
            _baseAddress = endpoints.Value.GoogleMapsBaseURL ?? "https://maps.googleapis.com/maps/";
        }

        class GooglePlace
        {
            public string Name { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public string Raw { get; set; }
            public GooglePlace(double lat, double lon)
            {
                // Names a bare coordinate by formatting each part to six decimals in the current
                // culture. With a period separator, 12.5, -3.25 becomes 12.500000, -3.250000.
                Name = lat.ToString("n6") + ", " + lon.ToString("n6");
                Latitude = lat;
                Longitude = lon;
                Raw = string.Empty;
            }
            public GooglePlace(double lat, double lon, string name)
            {
                Name = name;
                Latitude = lat;
                Longitude = lon;
                Raw = string.Empty;
            }
            public GooglePlace(JObject jsonObject)
            {
                // Reads result.name and result.geometry.location lat and lng; the casts to double
                // need both coordinates present.
                Name = (string)jsonObject["result"]["name"];
                Latitude = (double)jsonObject["result"]["geometry"]["location"]["lat"];
                Longitude = (double)jsonObject["result"]["geometry"]["location"]["lng"];
                Raw = jsonObject.ToString();
            }
        }

        class GooglePlaceAutoCompleteResult
        {
            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("predictions")]
            public List<GooglePlaceAutoCompletePrediction> AutoCompletePlaces { get; set; }
        }

        class GooglePlaceAutoCompletePrediction
        {
            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("place_id")]
            public string PlaceId { get; set; }

            [JsonProperty("reference")]
            public string Reference { get; set; }

            [JsonProperty("structured_formatting")]
            public StructuredFormatting StructuredFormatting { get; set; }
        }

        class StructuredFormatting
        {
            [JsonProperty("main_text")]
            public string MainText { get; set; }

            [JsonProperty("secondary_text")]
            public string SecondaryText { get; set; }
        }

        public async Task<GeoCodeAutoCompleteResult> SearchNearby(string SearchString)
        {
            var googlePlaces = await GetPlaces(SearchString);
            var results = await LocationAutoCompleteFromGoogleData(googlePlaces);
            return results;
        }

        /// <summary>
        /// When MustLoadDetail is set, the location is replaced by a fresh lookup by OrigID, which
        /// gives null if that lookup fails; otherwise the same object comes back unchanged.
        /// </summary>
        public async Task<GeoCodeLocation> LoadDetails(GeoCodeLocation loc)
        {
            if (loc.MustLoadDetail)
            {
                loc = await GetLocationDetailsFromGooglePlace(loc.OrigID);
            }

            return loc;
        }

        /// <summary>
        /// The only caller passes no start point, so start coordinates are 0, 0 and distances are
        /// in miles.
        /// </summary>
        async Task<GeoCodeAutoCompleteResult> LocationAutoCompleteFromGoogleData(GooglePlaceAutoCompleteResult googleAutoCompleteData, double startLat = 0d, double startLon = 0d, DistanceUOM distanceUnitOfMeasure = DistanceUOM.Miles)
        {
            var status = googleAutoCompleteData?.Status;
            var locations = new List<GeoCodeLocation>();
            // A null result or missing prediction list is treated as empty, giving an empty
            // location list with the status passed through, null when the result itself is null.
            foreach (var p in googleAutoCompleteData?.AutoCompletePlaces ?? new List<GooglePlaceAutoCompletePrediction>())
            {
                var item = await GetLocationFromGooglePlace(p, startLat, startLon, distanceUnitOfMeasure);
                // Predictions whose detail lookup failed are dropped, so the result can hold fewer
                // locations than predictions.
                if (item != null)
                    locations.Add(item);
            }

            return new GeoCodeAutoCompleteResult(status, locations);
        }

        async Task<GeoCodeLocation> GetLocationFromGooglePlace(GooglePlaceAutoCompletePrediction place, double startLat, double startLon, DistanceUOM distanceUnitOfMeasure)
        {
            GeoCodeLocation loc = await GetLocationDetailsFromGooglePlace(place.PlaceId);
            if (loc == null)
                return null;
            // Name and coordinates come from the details call, while the display text comes from
            // the prediction itself.
            loc.MainText = place.StructuredFormatting.MainText;
            loc.SecondaryText = place.StructuredFormatting.SecondaryText;
            loc.StartingLatitude = startLat;
            loc.StartingLongitude = startLon;
            loc.DistanceUnitOfMeasure = distanceUnitOfMeasure;
            return loc;
        }

        async Task<GeoCodeLocation> GetLocationDetailsFromGooglePlace(string placeId)
        {
            var details = await GetPlaceDetails(placeId);
            if (details == null)
                return null;
            return new GeoCodeLocation(details.Name, "", details.Latitude, details.Longitude, "");
        }

        async Task<GooglePlaceAutoCompleteResult> GetPlaces(string text)
        {
            GooglePlaceAutoCompleteResult results = null;
            using (var httpClient = CreateClient())
            {
                // The search text is escaped so spaces and symbols reach the API intact; for
                // example, a b&c becomes a%20b%26c.
                var apiRequest = $"api/place/autocomplete/json?input={Uri.EscapeDataString(text)}&key={_googleMapsKey}";
                var response = await httpClient.GetAsync(apiRequest).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!string.IsNullOrWhiteSpace(json) && json != "ERROR")
                    {
                        // Deserialization runs on the thread pool.
                        results = await Task.Run(() => JsonConvert.DeserializeObject<GooglePlaceAutoCompleteResult>(json)).ConfigureAwait(false);
                    }
                }
            }
            return results;
        }

        async Task<GooglePlace> GetPlaceDetails(string placeId)
        {
            GooglePlace result = null;
            using (var httpClient = CreateClient())
            {
                var response = await httpClient.GetAsync($"api/place/details/json?placeid={Uri.EscapeUriString(placeId)}&key={_googleMapsKey}").ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!string.IsNullOrWhiteSpace(json) && json != "ERROR")
                    {
                        var jsonObject = JObject.Parse(json);
                        // A body without a result object gives null instead of a place.
                        if (jsonObject["result"] != null)
                            result = new GooglePlace(jsonObject);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The caller owns the client and disposes it through its using block, and each new client
        /// gets the JSON Accept header.
        /// </summary>
        HttpClient CreateClient()
        {
            var httpClient = new HttpClient
            {
                BaseAddress = new Uri(_baseAddress)
            };
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            return httpClient;
        }
    }
}
