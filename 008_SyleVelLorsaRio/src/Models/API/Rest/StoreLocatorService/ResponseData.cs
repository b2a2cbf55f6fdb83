using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.StoreLocatorService
{
    /// <summary>
    /// The "response" part of the store locator reply: the number of stores found and the stores.
    /// </summary>
    public class ResponseData
    {
        public int count { get; set; }
        public List<LocationsData> locations { get; set; } = new List<LocationsData>();
    }
}
