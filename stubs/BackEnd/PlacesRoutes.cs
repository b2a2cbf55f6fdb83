// Stand-in for the outside place search that the app's address search calls (GeoCode: the Google
// Places web service's autocomplete and details requests, at the base address of the setting
// Endpoints:GoogleMapsBaseURL). It finds the places of the store (seed.json "places") by name or address.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace BackEnd;

public static class PlacesRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/maps/api/place/autocomplete/json", (string input, string key) =>
        {
            if (string.IsNullOrEmpty(key))
                return Results.Json(new { status = "REQUEST_DENIED", predictions = Array.Empty<object>() });
            var text = input?.Trim() ?? "";
            var found = store.Places.Where(p => text.Length > 0 && (p.Name.Contains(text, StringComparison.OrdinalIgnoreCase)
                                                                    || p.Address.Contains(text, StringComparison.OrdinalIgnoreCase))).ToList();
            return Results.Json(new
            {
                status = found.Count > 0 ? "OK" : "ZERO_RESULTS",
                predictions = found.Select(p => new
                {
                    description = $"{p.Name}, {p.Address}", place_id = p.PlaceId, reference = p.PlaceId,
                    structured_formatting = new { main_text = p.Name, secondary_text = p.Address }
                })
            });
        });
        app.MapGet("/maps/api/place/details/json", (string placeid, string key) =>
            !string.IsNullOrEmpty(key) && store.Places.FirstOrDefault(p => p.PlaceId == placeid) is { } place
                ? Results.Json(new
                {
                    status = "OK",
                    result = new
                    {
                        place_id = place.PlaceId, name = place.Name, formatted_address = place.Address,
                        geometry = new { location = new { lat = place.Latitude, lng = place.Longitude } }
                    }
                })
                : Results.Json(new { status = string.IsNullOrEmpty(key) ? "REQUEST_DENIED" : "NOT_FOUND" }));
    }
}
