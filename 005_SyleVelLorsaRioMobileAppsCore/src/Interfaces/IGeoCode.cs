/*
 * Searches places by text and loads details for a given GeoCodeLocation.
 */
using Services.Models;

namespace SyleVel.LorsaRio.MobileApps.Core.Interfaces
{
    public interface IGeoCode
    {
        Task<GeoCodeAutoCompleteResult> SearchNearby(string SearchString);
        Task<GeoCodeLocation> LoadDetails(GeoCodeLocation loc);
    }
}
